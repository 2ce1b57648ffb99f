namespace BraveRix
{
	public enum eServerType
	{
		eServerType_Real = 0,
		eServerType_Review,
		eServerType_Dev,
	}

	public enum eStoreType
	{
		eStoreType_Android = 0,
		eStoreType_IOS,
		eStoreType_Amazon,
		eStoreType_Tstore,
		eStoreType_NaverApp,
		eStoreType_Facebook,
	}

	public enum eOSType
	{
		eOSType_Android = 0,
		eOSType_IOS,
	}

	/// <summary>
	/// Base of BowlingKingWebCommon.BKPacketKey, which holds every key the game uses.
	/// </summary>
	public class BraveRixPacketKey
	{
	}
}
