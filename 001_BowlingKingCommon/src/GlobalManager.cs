/*
 * Holds two static flags, IsCashingStart and IsCashed, shared by all code in the process and
 * readable or settable without an instance of the component.
 */
using UnityEngine;

using BKNetworkFrameworkCS;
using BraveRix;
using TapjoyUnity;

public class GlobalManager : MonoBehaviour
{
	static bool is_cashing_start = false;
	static bool is_cashed = false;

	public static bool IsCashingStart
	{
		get { return is_cashing_start; }
		set { is_cashing_start = value; }
	}

	public static bool IsCashed
	{
		get { return is_cashed; }
		set { is_cashed = value; }
	}
	
	public static void GlobalMessageBox( string msg )
	{
	}
}
