/*
 * A targeted-ads consent popup with two pages, chosen by SetPanelIndex, which also stores the
 * callback used to report the player's choice. Each choice button sends a consent event with the
 * context from SetContext, updates the targeted-ads option where it applies, calls the callback
 * for Keep, No Thanks and Yes, and then hides the panel. The back key acts as No Thanks when page
 * 1 is showing and as Keep otherwise. The privacy-policy labels open the web view when a link in
 * them is tapped.
 */
using UnityEngine;
public class PanelPopupTargetedAd : UIPopupPanel
{
    public GameObject goPanelMain1;
    public GameObject goPanelMain2;

    public GameObject btnRevoke;
	public GameObject btnKeep;
    public GameObject btnNoThanks;
	public GameObject btnYesIagree;
    public WebViewObject webView;
	public GameObject labelPrivacypolicy;
    public GameObject labelPrivacypolicy2;
	public BoxCollider collider;
	public BoxCollider collider2;
	/// <summary>
	/// Set by SetPanelIndex; OnKeep, OnNoThanks and OnYesIagree call it with a bool result.
	/// </summary>
	private GDPRManager.VoidDelegate _callbackCancelOpt;

	/// <summary>
	/// Sent with every consent event; set through SetContext before the popup comes in.
	/// </summary>
	private string goliath_context = string.Empty;

#region 프리팹에서 호출
	void Awake()
    {
        // Each button is optional, so a listener is attached only to the ones this prefab assigns.
        if (null != btnRevoke)
        {
            UIEventListener.Get(btnRevoke).onClick = OnClickFunction;
        }
        if (null != btnKeep)
        {
            UIEventListener.Get(btnKeep).onClick = OnClickFunction;
        }
        if (null != btnNoThanks)
        {
            UIEventListener.Get(btnNoThanks).onClick = OnClickFunction;
        }
        if (null != btnYesIagree)
        {
            UIEventListener.Get(btnYesIagree).onClick = OnClickFunction;
        }
		if (null != labelPrivacypolicy)
		{
			UIEventListener.Get(labelPrivacypolicy).onClick = OnClickFunction;
		}
        if (null != labelPrivacypolicy2)
        {
            UIEventListener.Get(labelPrivacypolicy2).onClick = OnClickFunction;
        }
    }

	public void SetContext(string context)
	{
		goliath_context = context;
	}
	
	protected override void OnIn(bool isFirstCall)
	{
		GameGoliath.Instance.EventGDPREvent("impression", string.Empty, goliath_context );
		// Sizes each collider to its label, so the whole text area can be tapped and then checked
		// for a link at the hit point.
		if(null != collider && null != labelPrivacypolicy)
		{
			UILabel label = labelPrivacypolicy.GetComponent<UILabel>();
			collider.size = new Vector3(label.localSize.x,label.localSize.y);
		}
		if(null != collider2 && null != labelPrivacypolicy2)
		{
			UILabel label = labelPrivacypolicy2.GetComponent<UILabel>();
			collider2.size = new Vector3(label.localSize.x,label.localSize.y);
		}
    }
	
	void Update()
    {
        // 백키 조작
        if (!UIPopupPanelManager.IsActiveInputDefence && InputHelper.IsPressedBackButton && IsFocus == true)
            OnBackBtn();
    }

    public void OnBackBtn()
    {
        if (goPanelMain1.activeSelf)
            OnNoThanks();
        else
            OnKeep();
        // Hides the popup directly with SetActive(false), as the button handlers do, rather than
        // through Out.
        SetActive(false);
    }
	
	private void OnRevoke()
	{
		GameGoliath.Instance.EventGDPREvent("click","denied_ad_permission",goliath_context);
		OptionManager.Instance.SetTargetedAds(false, true);
	    // Revoke also resets the GDPR session count to 1.
	    GDPRManager.Instance.SetSessionCount(1);
	}
	
	private void OnKeep()
	{
		GameGoliath.Instance.EventGDPREvent("click","gave_ad_permission",goliath_context);
		// Keep reports true through the callback if one was given.
		if (_callbackCancelOpt != null) { _callbackCancelOpt(true); }
    }
	
	private void OnNoThanks()
	{
		GameGoliath.Instance.EventGDPREvent("click","denied_ad_permission",goliath_context);
		OptionManager.Instance.SetTargetedAds(false, true);
        // No Thanks reports the result of ConsentTargetedVideoAdOfferWallNotNow instead of a fixed
        // value.
        _callbackCancelOpt(GDPRManager.Instance.ConsentTargetedVideoAdOfferWallNotNow());
		
	}
	
	private void OnYesIagree()
	{
		GameGoliath.Instance.EventGDPREvent("click","gave_ad_permission",goliath_context);
		OptionManager.Instance.SetTargetedAds(true,true);
		_callbackCancelOpt(true);
	}
	
#endregion
	
	#region 이벤트
	void OnClickFunction (GameObject go)
	{
		if (null != labelPrivacypolicy && go == labelPrivacypolicy)
        {
            UILabel label = labelPrivacypolicy.GetComponent<UILabel>();
            if (null != label)
            {
                // Finds the link under the last touch point; taps on plain text give an empty
                // string and do nothing.
                string url = label.GetUrlAtPosition(UICamera.lastHit.point);
                if (!string.IsNullOrEmpty(url))
                {
                    OpenURL(url);
                }
            }
        }
        else if (null != labelPrivacypolicy2 && go == labelPrivacypolicy2)
        {
            UILabel label = labelPrivacypolicy2.GetComponent<UILabel>();
            if (null != label)
            {
                string url = label.GetUrlAtPosition(UICamera.lastHit.point);
                if (!string.IsNullOrEmpty(url))
                {
                    OpenURL(url);
                }
            }
        }
		else if(null != btnRevoke && go == btnRevoke)
		{
			OnRevoke();
            SetActive(false);
        }
		else if(null != btnKeep && go == btnKeep)
		{
			OnKeep();
            SetActive(false);
        }
		else if(null != btnNoThanks && go == btnNoThanks)
		{
			OnNoThanks();
            SetActive(false);
        }
		else if(null != btnYesIagree && go == btnYesIagree)
		{
			OnYesIagree();
            SetActive(false);
		}
    }

    private void OpenURL(string url)
    {
        PopupUI.Instance.OpenWebViewMoreGames();
    }
	
	public void SetPanelIndex( int index, GDPRManager.VoidDelegate callback)
	{
		// Index 1 shows the first page; any other value shows the second.
		if( 1 == index )
        {
            if (null != goPanelMain1)
            {
                goPanelMain1.SetActive(true);
            }
            if (null != goPanelMain2)
            {
                goPanelMain2.SetActive(false);
            }
		}
		else
        {
            if (null != goPanelMain1)
            {
                goPanelMain1.SetActive(false);
            }
            if (null != goPanelMain2)
            {
                goPanelMain2.SetActive(true);
            }
        }

		_callbackCancelOpt = callback;
	}
    #endregion

    private void OnApplicationPause(bool isPause)
    {
    }
}
