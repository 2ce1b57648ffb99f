// Stand-in for the Fyber plugin's MediationConstants: the ad-placement names the game sends with its ad requests.
namespace FyberPlugin
{
	public static class MediationConstants
	{
		public const string SceneId_Reward_Center = "reward_center";
		public const string SceneId_Offerwall = "offerwall";
	}
}
