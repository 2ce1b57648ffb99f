using UnityEngine;
using System.Runtime.InteropServices;

public class MCUtilsBinding : MonoBehaviour {

    [DllImport ("__Internal")]
    private static extern void _showUrgentNewsfeed();

    [DllImport ("__Internal")]
    private static extern void _nrOfUnreadMessages();

    [DllImport ("__Internal")]
    private static extern void _showNonurgentNewsfeed();

    [DllImport ("__Internal")]
    private static extern void _showRatePopup();

    [DllImport ("__Internal")]
    private static extern void _moreGamesButtonCallback();

    [DllImport ("__Internal")]
    private static extern void _corporateInfoButtonCallback();

    [DllImport ("__Internal")]
    private static extern void _validateTransaction(string transaction);

    public static void ShowurgentNewsfeed() {
#if UNITY_IOS && !UNITY_EDITOR
        _showUrgentNewsfeed();
#endif
    }

    public static void NrOfUnreadMessages() {
#if UNITY_IOS && !UNITY_EDITOR
        _nrOfUnreadMessages();
#endif
    }

    public static void ShowNonurgentNewsfeed() {
#if UNITY_IOS && !UNITY_EDITOR
        _showNonurgentNewsfeed();
#endif
    }

    public static void ShowRatePopup() {
#if UNITY_IOS && !UNITY_EDITOR
        _showRatePopup();
#endif
    }

    public static void MoreGamesButtonCallback() {
#if UNITY_IOS && !UNITY_EDITOR
        _moreGamesButtonCallback();
#endif
    }

    public static void CorporateInfoButtonCallback() {
#if UNITY_IOS && !UNITY_EDITOR
        _corporateInfoButtonCallback();
#endif
    }

    public static void ValidateTransaction(string transaction) {
#if UNITY_IOS && !UNITY_EDITOR
		_validateTransaction(transaction);
#endif
    }
}
