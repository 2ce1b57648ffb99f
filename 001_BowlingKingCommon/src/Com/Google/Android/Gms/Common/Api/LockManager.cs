/*
 * A result exposes its Status, and a callback is handed a result of type R.
 */
namespace Com.Google.Android.Gms.Common.Api
{
	public interface Result
	{
		Status getStatus ();
	}
	
	public interface ResultCallback<R> where R : Result
	{
		void onResult (R arg_Result_1);
	}
}//! Com.Google.Android.Gms.Common.Api
