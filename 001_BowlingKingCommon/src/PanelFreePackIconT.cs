/*
 * Lobby icon for the first-purchase free pack. It closes at once when no reward can be received.
 * Before the first purchase it shows a purchase prompt; after the purchase it shows a collect
 * label, an effect and a playing animation; any other state closes it. OnUpdate compares the
 * purchase state with the last one seen, so the icon refreshes when the state changes. Clicking
 * opens the free pack popup.
 */
using UnityEngine;

public class PanelFreePackIconT : UIPopupPanel
{
	public	GameObject	btnOk;
    public UILabel		m_LabelFreePack = null;
    public Animation	AniCollect;

    public GameObject goFreePackEff;

    /// <summary>
    /// Last purchase state applied by SetBtnState, so OnUpdate redraws only on a change.
    /// </summary>
    BowlingKingCommon.FIRST_PURCHASE_STATE m_eOldState;

    void Awake()
    {
        UIEventListener.Get(btnOk).onClick = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        if (AccountManager.Instance.CanRecvFreePackReward() == false)
        {
            OutNow();
            return;
        }

        // The effect starts hidden on each open; only the after-purchase state turns it on.
        if( null != goFreePackEff )
        {
            goFreePackEff.SetActive(false);
        }

        SetBtnState();
    }

    protected override void OnOut()
    {
        if( null != goFreePackEff )
        {
            goFreePackEff.SetActive(false);
        }
    }

    protected override void OnUpdate()
    {
        if (m_eOldState != AccountManager.Instance.eFirstPurchaseState)
        {
            SetBtnState();
        }
    }

    void SetBtnState()
    {
        m_eOldState = AccountManager.Instance.eFirstPurchaseState;

        if (AccountManager.Instance.eFirstPurchaseState == BowlingKingCommon.FIRST_PURCHASE_STATE.BeforeFirstPurchase)
        {
            if (null != AniCollect)
            {
                AniCollect.Stop();
            }

            if (null != m_LabelFreePack)
            {
                m_LabelFreePack.text = Localization.Get("FisrtPurchaseReward_Main_Freepack1");
            }
        }
        else if (AccountManager.Instance.eFirstPurchaseState == BowlingKingCommon.FIRST_PURCHASE_STATE.AfterFirstPurchase)
        {
            if (null != goFreePackEff)
            {
                goFreePackEff.SetActive(true);
            }
            
            if (null != AniCollect)
            {
                // Stopping before playing restarts the collect animation from its beginning.
                AniCollect.Stop();
                AniCollect.Play();
            }

            if (null != m_LabelFreePack)
            {
                m_LabelFreePack.text = Localization.Get("FisrtPurchaseReward_Main_Collect1");
            }
        }
        else	// 모두 수령
        {
            OutNow();
        }
    }
    
    void OnClickFunction(GameObject go)
	{
        if (go == btnOk)
        {
            PopupUI.Instance.OpenPopupFreePack();
        }
    }
}
