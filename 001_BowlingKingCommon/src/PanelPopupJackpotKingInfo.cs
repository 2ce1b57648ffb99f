/*
 * Jackpot King info popup that fills its rules and rewards labels from localization on every
 * opening. It uses the B texts when the A/B test value GetJackpotKingNewVersion is 1 and the A
 * texts for any other value.
 */
using UnityEngine;

public class PanelPopupJackpotKingInfo : UIPopupPanel
{
    public GameObject btnClose = null;

    public UILabel labelRules = null;
    public UILabel labelRewards = null;

    private void Awake()
    {
        UIEventListener.Get(btnClose).onClick = OnClickFunction;
    }

    // Use this for initialization
	void Start () 
    {
	
	}

    protected override void OnIn(bool isFirstCall)
    {
        if (ABTestManager.Instance.GetJackpotKingNewVersion == 1)
        {
            // Either label may be left unassigned in the prefab; a null one is skipped.
            if (null != labelRules)
                labelRules.text = Localization.Get("JackpotKingInfo_Rules01_B");

            if (null != labelRewards)
                labelRewards.text = Localization.Get("JackpotKingInfo_Rules02_B");
        }
        else
        {
            if (null != labelRules)
                labelRules.text = Localization.Get("JackpotKingInfo_Rules01_A");

            if (null != labelRewards)
                labelRewards.text = Localization.Get("JackpotKingInfo_Rules02_A");
        }
    }
    
    void OnClickFunction(GameObject go)
    {
        if (go == btnClose)
        {
            OutNow();
        }
    }
}
