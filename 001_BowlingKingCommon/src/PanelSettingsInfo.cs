/*
 * Drives the settings panel. Each time it is enabled it fills the version label, clears the server
 * label and sends the credit, Q&A, restore and grade-info buttons to one click handler; for
 * accounts that are not deliberate it hides the grade-info row and resizes the background. Restore
 * opens a purchasing popup and queries the store inventory, and the callback either restores a
 * consumable or waits for the popup to close before showing a notice. Disabling clears the shop's
 * purchase-complete delegate and the inventory query event.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PanelSettingsInfo : MonoBehaviour
{
	public GameObject goQnACountBadge;
	public UILabel labelQnACountBadge;

	public UILabel labelGameVersion;
	public UILabel labelServerUrl;
	public GameObject btnCredit;
	public GameObject btnQNA;
	public GameObject btnRestorePurchase;
	public GameObject labelRestorePurchase;

	public UISprite m_sprBG;
	public GameObject m_GameGreadeInfoLabel;
	public GameObject m_btnGameGradeInfo;
	public GameObject m_sprGameGreadeLine;
    public GameObject m_sprRestoreLine;

	int m_nOldQnACount = 0;

    void Awake()
    {
    }

	/// <summary>
	/// This runs on every enable, so listeners are assigned with = rather than +=. That keeps a
	/// single handler per button however often the panel reopens.
	/// </summary>
	void OnEnable()
	{
		labelGameVersion.text = Localization.Get("Settings_GameVersion", ClientVersion.AppBundleVersionText);        
        labelServerUrl.text = string.Empty;

        UIEventListener.Get(btnCredit).onClick = OnClickFunction;
		UIEventListener.Get(btnQNA).onClick = OnClickFunction;
		UIEventListener.Get(btnRestorePurchase).onClick = OnClickFunction;

		if(AccountManager.Instance.IsDeliberate)
		{
			if(m_btnGameGradeInfo != null)
			{
				UIEventListener.Get(m_btnGameGradeInfo).onClick = OnClickFunction;
			}
		}
		else
		{
			if(m_btnGameGradeInfo != null)
				m_btnGameGradeInfo.SetActive(false);
			if(m_GameGreadeInfoLabel != null)
				m_GameGreadeInfoLabel.SetActive(false);

            // In the non-deliberate layout the background ends at height 207 and the restore
            // separator is hidden.
            int nHeight = 138;
			nHeight = 207;
			if(m_sprRestoreLine !=null)
				m_sprRestoreLine.SetActive(false);
            
			if(m_sprBG != null)
				m_sprBG.height = nHeight;
		}

		goQnACountBadge.SetActive(false);
   }

	// Update is called once per frame
	void Update ()
	{

	}

	void OnDisable()
	{
		ShopManager.Instance.DeletePurchaseCompleteDelegate();
	    InAppManager.OnQueryInventoryEvent = null;
	}

    void OpenQNA()
    {
        string buildInfo = "Version" + ClientVersion.ClientVersionText + "(v1.50.8)";

        // The subject joins the game name, store type, account UID and build string, with spaces,
        // parentheses and the hyphen URL-encoded, and the mailto link is handed to the OS.
        string appUrl = string.Format("mailto:support%40bowling-help.example?subject={0}%20{1}%20%28{2}%29%20%2D%20{3}", "BowlingKing", CommonDefine.StoreTypeString, AccountManager.Instance.UID, buildInfo);
        Application.OpenURL(appUrl);
    }


    void OnClickFunction(GameObject go)
    {
        if (go == btnCredit)
            PopupUI.Instance.OpenCredits();
        else if (go == btnQNA)
            OpenQNA();
        else if (go == m_btnGameGradeInfo)
            PopupUI.Instance.OpenGameGradeInfo();
        else if(go == btnRestorePurchase)
		{
			ShopUI.Instance.OpenPurchasingPopup(true);
            InAppManager.Instance.GoogleQueryInventory(ShopInfoManager.Instance.GetStoreProductIds(), QueryInventoryEvent);
        }


    }

	/// <summary>
	/// On success with validation-failed data, restore runs only when a restore product ID exists.
	/// On success without such data it reports an empty query, and on failure a restore error; both
	/// of these close the popup first.
	/// </summary>
	void QueryInventoryEvent(bool result)
	{
	    if (result)
	    {
		    if (InAppManager.Instance.IsValidationFaileData())
		    {
			    var restoreProductId = InAppManager.Instance.GetCurrentRestoreProductID();
			    if (restoreProductId != null)
			    {
				    InAppManager.Instance.RestoreConsumProduct(AccountManager.Instance.UID, false);
			    }
		    }
		    else
		    {
			    ShopUI.Instance.ClosePurchasingPopup();
			    StartCoroutine(ErrorQueryInventoryEvent(true));
		    }
	    }
	    else
	    {
		    ShopUI.Instance.ClosePurchasingPopup();
		    StartCoroutine(ErrorQueryInventoryEvent(false));
	    }
    }

    /// <summary>
    /// Waits one frame, then until the popup reports closed, then one more frame, so the notice
    /// never opens over the popup. The flag true selects the empty-query notice.
    /// </summary>
    IEnumerator ErrorQueryInventoryEvent(bool bEmptyQuery)
	{        
        yield return null;
        while (true == ShopUI.Instance.IsOpenPurchasingPopup())
        {
            yield return null;
        }
        yield return null;

		if(bEmptyQuery)
                // 에러 메시지 수정 : 받을 수 있는 결제 내역이 없습니다
                PopupUI.Instance.OpenNotice(Localization.Get("PanelPopupFail_Notice"), Localization.Get("PanelPopupFail_EmptyQuery"), null, null);
		else
            PopupUI.Instance.OpenRestorePurchaseError();
    }
}
