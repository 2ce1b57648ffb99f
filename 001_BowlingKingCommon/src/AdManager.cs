/*
 * Sets up MoPub interstitial ads and a Tapjoy offerwall, and holds ad-frequency settings that
 * other code pushes in. One instance is kept across scene loads: Awake registers it and creates
 * the Admob object, and Start initializes the MoPub SDK and subscribes to the MoPub and Tapjoy
 * events. Interstitials run through two GlobalManager flags. OnCashStart preloads an ad with
 * IsCashingStart set, so ReceivedAd marks it cached instead of showing it, and
 * mopubRequestInterstitialAd later shows that cached ad or requests a new one that is shown when
 * it loads. The offerwall path blocks input with a touch-defence overlay, connects to Tapjoy if
 * needed and requests the placement; the connect, failure, show and dismiss handlers close the
 * overlay.
 */
using UnityEngine;

public class AdManager : MonoBehaviour
{
    public delegate void UpdateNewsfeedCountBageDelegate();
    /// <summary>
    /// UpdateNewsfeedCountBage invokes these listeners after storing the new count, so they can
    /// read NewsfeedCountBage; a null check covers the case with no subscribers.
    /// </summary>
    public static UpdateNewsfeedCountBageDelegate OnUpdateNewsfeedCountBageDelegate;

    /// <summary>
    /// Created once by CreateTapjoyPlacement on first use, then reused for later content requests.
    /// </summary>
    TapjoyUnity.TJPlacement m_pTJCashPlacement = null;
    bool m_bIsbIsTJCashOfferWall = false;
    //Placement NET Name
    bool m_bIsTJReqConnect;
    /// <summary>
    /// HandlePlacementRequestSuccess compares placement names with this, so only this placement's
    /// content is shown automatically.
    /// </summary>
    const string cstCashPlacementName = "Bowling King Android Cash Offerwall Live";
    //
    int m_AdViewOverFirstLoginCnt;          // 최초 로그인시에 광고 노출되는 유저 카운트
    bool m_AdViewOverFirtstLoginChartboost = true;  // 최초 로그인시에 차트 광고 한번더 노출되도록..
    int m_MaxAdViewCntForOnceLogin;         // 한번 로그인에 광고 최대 노출 카운트
    /// <summary>
    /// These values are only stored and exposed here: SetOption fills them and the read-only
    /// properties hand them to callers.
    /// </summary>
    int m_AdViewOverPlayCntForOnceLogin;
    int m_AdViewOverPlayCntAfterLastAdView;

    /// <summary>
    /// A second, separate set of the same four values, filled by SetOptionWC.
    /// </summary>
    int m_AdViewOverFirstLoginCnt_WC;          // 최초 로그인시에 광고 노출되는 유저 카운트
    int m_MaxAdViewCntForOnceLogin_WC;         // 한번 로그인에 광고 최대 노출 카운트
    int m_AdViewOverPlayCntForOnceLogin_WC;
    int m_AdViewOverPlayCntAfterLastAdView_WC;
    uint m_NewsfeedCountBage;

    /// <summary>
    /// Static, so it is shared; setting it to false through IsActivated also hides the MoPub
    /// banner.
    /// </summary>
    static bool is_activated = false;

    static AdManager s_instance = null;
    public static AdManager Instance
    {
        get
        {
            // Falls back to a scene search if accessed before Awake has run; it stays null when no
            // AdManager exists.
            if (s_instance == null)
            {
                s_instance = (AdManager)FindObjectOfType(typeof(AdManager));
            }
            return s_instance;
        }
    }
    /// <summary>
    /// Forwards to FyberManager's own singleton instead of holding a reference.
    /// </summary>
    public FyberManager Fyber { get { return FyberManager.Instance; } }
    Admob m_admob;
    public Admob ADMOB { get { return m_admob; } }

    public int AdViewOverFirstLoginCnt { get { return m_AdViewOverFirstLoginCnt; } }
    public int MaxAdViewCntForOnceLogin { get { return m_MaxAdViewCntForOnceLogin; } }
    public int AdViewOverPlayCntForOnceLogin { get { return m_AdViewOverPlayCntForOnceLogin; } }
    public int AdViewOverPlayCntAfterLastAdView { get { return m_AdViewOverPlayCntAfterLastAdView; } }

    public int AdViewOverFirstLoginCnt_WC { get { return m_AdViewOverFirstLoginCnt_WC; } }
    public int MaxAdViewCntForOnceLogin_WC { get { return m_MaxAdViewCntForOnceLogin_WC; } }
    public int AdViewOverPlayCntForOnceLogin_WC { get { return m_AdViewOverPlayCntForOnceLogin_WC; } }
    public int AdViewOverPlayCntAfterLastAdView_WC { get { return m_AdViewOverPlayCntAfterLastAdView_WC; } }

    public bool AdViewOverFirtstLoginChartboost { get { return m_AdViewOverFirtstLoginChartboost; } set { m_AdViewOverFirtstLoginChartboost = value; } }
    public uint NewsfeedCountBage { get { return m_NewsfeedCountBage; } }

    public static bool IsActivated
    {
        get
        {
            return is_activated;
        }
        set
        {
            is_activated = value;
            // Only deactivation touches the banner; setting true does not show it again.
            if (!value)
            {
                MoPubAndroid.ShowBanner("YOUR_MOPUB_AD_UNIT_ID", false);
            }
        }
    }

    void Awake()
    {
        // Registering in Awake makes Instance valid before any Start runs; a later instance's
        // Awake would overwrite this reference.
        s_instance = this;
        gameObject.name = GetType().ToString();
        // Keeps the object, its event subscriptions and its cached placement alive across scene
        // loads.
        DontDestroyOnLoad(this);
        m_admob = Admob.Create(transform);
    }

    // Use this for initialization
    void Start()
    {
        // Only one ad unit is listed; index 0 becomes the SDK configuration's ad unit below.
        string[] requestAdIDs = new []
        {
            "YOUR_MOPUB_AD_UNIT_ID"
        };

        var adMobConfig = new MoPubBase.MediationSetting.AdMob[requestAdIDs.Length];
        var configAdMob = new MoPubBase.SdkConfiguration();
        MoPubBase.MediationSetting.AdMob[] addAdmob_1 = { new MoPubBase.MediationSetting.AdMob() { } };

        configAdMob.AdUnitId = requestAdIDs[0];

        // In AdMob, the npa=1 extra requests non-personalized ads.
        addAdmob_1[0].Add("npa", "1");

        adMobConfig = addAdmob_1;

        configAdMob.MediationSettings = adMobConfig;

        // The SDK is initialized before the interstitial plugins are loaded for the same unit ID
        // list.
        MoPubAndroid.InitializeSdk(configAdMob);
        MoPubAndroid.LoadInterstitialPluginsForAdUnits(requestAdIDs);

        m_bIsTJReqConnect = false;

        // Every loaded interstitial passes through ReceivedAd, which decides between caching and
        // showing; every failure clears both flags.
        MoPubManager.OnInterstitialLoadedEvent += ReceivedAd;
        MoPubManager.OnInterstitialFailedEvent += ReceivedAdFailed;

        // 조이핏 이벤트 처리 등록
        TapjoyUnity.Tapjoy.OnConnectSuccess += HandleConnectSuccess;
        TapjoyUnity.Tapjoy.OnConnectFailure += HandleConnectFailure;

        // These Tapjoy events are static and report results for any placement, which is why
        // HandlePlacementRequestSuccess checks the name.
        TapjoyUnity.TJPlacement.OnRequestSuccess += HandlePlacementRequestSuccess;
        TapjoyUnity.TJPlacement.OnRequestFailure += HandlePlacementRequestFailure;
        TapjoyUnity.TJPlacement.OnContentReady += HandlePlacementContentReady;
        TapjoyUnity.TJPlacement.OnContentShow += HandlePlacementContentShow;
        TapjoyUnity.TJPlacement.OnContentDismiss += HandlePlacementContentDismiss;
    }

    /// <summary>
    /// Unsubscribes the MoPub handlers added in Start; the Tapjoy subscriptions stay in place.
    /// </summary>
    void OnDisable()
    {
        MoPubManager.OnInterstitialLoadedEvent -= ReceivedAd;
        MoPubManager.OnInterstitialFailedEvent -= ReceivedAdFailed;
    }

    /// <summary>
    /// Example: OnCashStart sets IsCashingStart and the load event arrives, so IsCashed becomes
    /// true and IsCashingStart false. A later mopubRequestInterstitialAd calls this with
    /// IsCashingStart false, so the ad is shown.
    /// </summary>
    void ReceivedAd(string msg)
    {
        if (GlobalManager.IsCashingStart)
        {
            GlobalManager.IsCashed = true;
            GlobalManager.IsCashingStart = false;
        }
        else
        {
            showInterstitialAd();
        }
    }

    /// <summary>
    /// Clearing both flags lets the next mopubRequestInterstitialAd request a new ad and lets
    /// OnCashStart start another preload.
    /// </summary>
    void ReceivedAdFailed(string msg, string msg2)
    {
        GlobalManager.IsCashed = false;
        GlobalManager.IsCashingStart = false;
    }

    /// <summary>
    /// Does nothing until MoPub reports the SDK initialized. A cached ad is shown through
    /// ReceivedAd with no network request; otherwise the new ad is shown when it loads, unless a
    /// preload is running at that moment.
    /// </summary>
    public void mopubRequestInterstitialAd()
    {
        if (MoPubAndroid.IsSdkInitialized)
        {
            if (GlobalManager.IsCashed)
            {
                ReceivedAd("AdManager Call");
            }
            else
            {
                MoPubAndroid.RequestInterstitialAd("YOUR_MOPUB_AD_UNIT_ID", "Interstitials", string.Empty);
            }

        }
    }

    /// <summary>
    /// Silently does nothing before the SDK is initialized.
    /// </summary>
    public void showInterstitialAd()
    {
        if (MoPubAndroid.IsSdkInitialized)
        {
            MoPubAndroid.ShowInterstitialAd("YOUR_MOPUB_AD_UNIT_ID");
        }
    }

    /// <summary>
    /// Clears any earlier cached mark and starts one preload; a second call while IsCashingStart is
    /// still true sends no extra request.
    /// </summary>
    public void OnCashStart()
    {
        if (MoPubAndroid.IsSdkInitialized)
        {
            if (GlobalManager.IsCashed)
            {
                GlobalManager.IsCashed = false;
            }

            if (GlobalManager.IsCashingStart == false)
            {
                GlobalManager.IsCashingStart = true;
                MoPubAndroid.RequestInterstitialAd("YOUR_MOPUB_AD_UNIT_ID", "Interstitials", string.Empty);
            }
        }
    }

    public void SetGDPRForMoPub(bool isGDPRAllow)
    {
        if (isGDPRAllow)
        {
            //외부광고 노출 허용
            MoPubAndroid.PartnerApi.GrantConsent();
        }
        else
        {
            //외부광고 노출 불허
            MoPubAndroid.PartnerApi.RevokeConsent();
        }
    }

    /// <summary>
    /// Stores the values as given, with no range checks; nothing in this class applies them.
    /// </summary>
    public void SetOption(int AdViewOverFirstLoginCnt, int MaxAdViewCntForOnceLogin, int AdViewOverPlayCntForOnceLogin, int AdViewOverPlayCntAfterLastAdView)
    {
        m_AdViewOverFirstLoginCnt = AdViewOverFirstLoginCnt;
        m_MaxAdViewCntForOnceLogin = MaxAdViewCntForOnceLogin;
        m_AdViewOverPlayCntForOnceLogin = AdViewOverPlayCntForOnceLogin;
        m_AdViewOverPlayCntAfterLastAdView = AdViewOverPlayCntAfterLastAdView;
    }

    public void SetOptionWC(int AdViewOverFirstLoginCnt_WC, int MaxAdViewCntForOnceLogin_WC, int AdViewOverPlayCntForOnceLogin_WC, int AdViewOverPlayCntAfterLastAdView_WC)
    {
        m_AdViewOverFirstLoginCnt_WC = AdViewOverFirstLoginCnt_WC;
        m_MaxAdViewCntForOnceLogin_WC = MaxAdViewCntForOnceLogin_WC;
        m_AdViewOverPlayCntForOnceLogin_WC = AdViewOverPlayCntForOnceLogin_WC;
        m_AdViewOverPlayCntAfterLastAdView_WC = AdViewOverPlayCntAfterLastAdView_WC;
    }

    public void UpdateNewsfeedCountBage(uint count)
    {

        m_NewsfeedCountBage = count;

        if (OnUpdateNewsfeedCountBageDelegate != null)
        {
            OnUpdateNewsfeedCountBageDelegate();
        }

    }

    /// <summary>
    /// The ID is set only when Tapjoy is already connected, otherwise the call is dropped. The
    /// offerwall path sets the ID itself before requesting content.
    /// </summary>
    public void SetTapjoyOfferUserID(string UID)
    {
        if (TapjoyUnity.Tapjoy.IsConnected)
        {
            TapjoyUnity.Tapjoy.SetUserID(UID);
        }
    }

    // For OfferWall Netework Start... Cash Base OfferWall Only
    public void TapjoyOfferWall(bool bIsTJCash)
    {
        // The overlay stays up until a connect, request, show or dismiss handler calls
        // CloseTouchDefence.
        UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true, 10.0f);
        m_bIsbIsTJCashOfferWall = bIsTJCash;

        if (!TapjoyUnity.Tapjoy.IsConnected)
        {
            // HandleConnectSuccess reads this flag and continues into the offerwall once
            // connected.
            m_bIsTJReqConnect = true;
            TapjoyUnity.Tapjoy.Connect();
        }
        else
        {
            TapjoyUnity.Tapjoy.SetUserID(AccountManager.Instance.UID);

            CreateTapjoyPlacement(ref m_pTJCashPlacement, cstCashPlacementName);
        }
    }

    /// <summary>
    /// Takes the field by ref, so a placement created here is stored back and reused next time;
    /// content is requested only if creation returned a placement.
    /// </summary>
    void CreateTapjoyPlacement(ref TapjoyUnity.TJPlacement pPlacement, string strPlacementName)
    {
        if (pPlacement == null)
        {
            pPlacement = TapjoyUnity.TJPlacement.CreatePlacement(strPlacementName);
        }
        
        if (pPlacement != null)
        {
            // Request content from our placement. We will show the content when we get a response from our server
            pPlacement.RequestContent();
        }
        
    }

    public void HandleConnectSuccess()
    {
        UIPopupPanelManager.Instance.CloseTouchDefence();

        if (m_bIsTJReqConnect)
        {
            TapjoyUnity.Tapjoy.SetUserID(AccountManager.Instance.UID);

            CreateTapjoyPlacement(ref m_pTJCashPlacement, cstCashPlacementName);
        }

        // Cleared on both outcomes, so a later connect started elsewhere does not open the
        // offerwall.
        m_bIsTJReqConnect = false;
    }

    public void HandleConnectFailure()
    {
        UIPopupPanelManager.Instance.CloseTouchDefence();
        m_bIsTJReqConnect = false;
    }

    /// <summary>
    /// Shows content only when content is available and this is the cash offerwall; in every other
    /// case the overlay is closed here instead of waiting for a show event.
    /// </summary>
    public void HandlePlacementRequestSuccess(TapjoyUnity.TJPlacement placement)
    {
        if (placement.IsContentAvailable())
        {
            if (placement.GetName()== cstCashPlacementName)
            {
                placement.ShowContent();
            }
            else
            {
                UIPopupPanelManager.Instance.CloseTouchDefence();
            }
        }
        else
        {
            UIPopupPanelManager.Instance.CloseTouchDefence();
        }
    }

    public void HandlePlacementRequestFailure(TapjoyUnity.TJPlacement placement, string error)
    {
        UIPopupPanelManager.Instance.CloseTouchDefence();
    }

    /// <summary>
    /// Left empty: showing is driven from HandlePlacementRequestSuccess, not from this event.
    /// </summary>
    public void HandlePlacementContentReady(TapjoyUnity.TJPlacement placement)
    {
    }

    public void HandlePlacementContentShow(TapjoyUnity.TJPlacement placement)
    {
        UIPopupPanelManager.Instance.CloseTouchDefence();
    }

    public void HandlePlacementContentDismiss(TapjoyUnity.TJPlacement placement)
    {
        UIPopupPanelManager.Instance.CloseTouchDefence();
    }
}
