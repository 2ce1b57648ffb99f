using UnityEngine;
using Firebase.Messaging;

#if UNITY_ANDROID
public class GcmPlugin : MonoBehaviour
{
	Firebase.DependencyStatus dependencyStatus = Firebase.DependencyStatus.UnavailableOther;

	void Start ()
	{		
		Firebase.FirebaseApp.CheckAndFixDependenciesAsync().ContinueWith(task => {
            dependencyStatus = task.Result;
            if (dependencyStatus == Firebase.DependencyStatus.Available) {
                InitializeFirebase();
            }
        });
	}

	 private void InitializeFirebase() {
        FirebaseMessaging.TokenReceived += OnTokenReceived;
        FirebaseMessaging.MessageReceived += OnMessageReceived;
    }

    public void OnTokenReceived(object sender, TokenReceivedEventArgs token) {
		SendMessage("Registeration", token.Token);
    }

	public void OnDestroy()
	{
		FirebaseMessaging.MessageReceived -= OnMessageReceived;
        FirebaseMessaging.TokenReceived -= OnTokenReceived;		
	}

    public void OnMessageReceived(object sender, MessageReceivedEventArgs token) {
    }
}
#endif
