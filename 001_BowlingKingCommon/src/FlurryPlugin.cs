/*
 * Drives a Java plugin through Unity's Android bridge, starting a session when this object wakes
 * and ending it when the application quits.
 */
using UnityEngine;

public class FlurryPlugin : MonoBehaviour
{
	private const string api_key = "YOUR_FLURRY_API_KEY";
	private static string class_name = "com.galnevex.flurryplugin.FlurryPlugin";

	private AndroidJavaObject plug_in;

	private void Awake()
	{
		AndroidJavaClass plug_in_class = new AndroidJavaClass (class_name);

		if (plug_in_class == null)
			return;

		plug_in = plug_in_class.CallStatic<AndroidJavaObject> ("GetInstance");
		plug_in.Call ("Initialize", api_key, false);
		plug_in.Call ("StartSession");
		// Keeps this object alive across scene loads, so OnApplicationQuit still runs and can end
		// the session.
		DontDestroyOnLoad (this);
	}

	void OnApplicationQuit()
	{
		if (plug_in != null)
			plug_in.Call ("EndSession");
	}
}
