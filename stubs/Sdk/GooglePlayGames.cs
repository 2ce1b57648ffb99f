// Stand-in for the Google Play services Status that the game's Com.Google.Android.Gms.Common.Api.Result returns.
namespace Com.Google.Android.Gms.Common.Api
{
	public class Status {}
}
