/*
 * Keeps the shop's top bar of currency and item counters in step with AccountManager and animates
 * each change. OnIn copies every balance into the m_last fields and writes it straight to its
 * labels with idle clips. OnUpdate then compares each live balance with its copy every frame. On a
 * difference it plays an up or down clip, starts a counting coroutine through StartNumberAnim and
 * stores the new value. Cash, chip and diamond have two label sets, and the visible set counts
 * while the other is set directly. SetShopState and ShowTopType pick the title and the visible
 * counter group.
 */
using UnityEngine;
using System.Collections;

public class PanelShopT : UIPopupPanel
{
    public UILabel labelState;
    public UILabel labelCash;
    public UILabel labelChip;
    public UILabel labelDiamond;
    public UILabel labelTicket;
    public UILabel labelHeart;
    public UILabel labelNoGutter;
    public UILabel labelSizeup;

    /// <summary>
    /// Alternate cash, chip and diamond labels, animated instead of the primary ones while
    /// m_CashChipDiamondObject is active; any may be null because SetLabel and StartNumberAnim
    /// return on a null label.
    /// </summary>
    public UILabel m_labelCash2;
    public UILabel m_labelChip2;
    public UILabel m_labelDiamond2;

    /// <summary>
    /// Duration handed to UIUtility.ChipLabelAnim for every counter animation, not only chips.
    /// </summary>
    public float chipAnimTime = 1.6160f;

    /// <summary>
    /// Optional second buttons; Awake hooks them only when assigned, and OnClickFunction treats
    /// each one like its primary counterpart.
    /// </summary>
    public GameObject m_btnCash2;
    public GameObject m_btnChip2;
    public GameObject m_btnDiamond2;

    public GameObject btnCash;
    public GameObject btnChip;
    public GameObject btnDiamond;

    public GameObject m_CashChipDiamondObject;
    public GameObject cashChipObject;
    public GameObject diamondObject;
    public GameObject heartObject;
    public GameObject ticketObject;
    public GameObject itemObject;

    public GameObject PlusCashObject;
    public GameObject PlusChipObject;
    /// <summary>
    /// Optional; when assigned, OnUpdate shows it only in the Special state during the purchase
    /// bonus window and refreshes textSpecialRePurchaseTime while it is visible.
    /// </summary>
    public GameObject RePurchaseObject;

    public Animation chipAnimationObject;
    public Animation cashAnimationObject;
    public Animation DiamondAnimationObject;
    public Animation StaminaAnimationObject;
    public Animation TicketAnimationObject;
    public Animation noGutterAnimationObject;
    public Animation sizeUpAnimationObject;
    /// <summary>
    /// Clip names shared by all seven Animation components: up for an increase, down for a
    /// decrease, and idle played on entry and queued after each change.
    /// </summary>
    public string upAnimationName;
    public string downAnimationName;
    public string idleAnimationName;

    public UILabel textSpecialRePurchaseTime;

    /// <summary>
    /// Running counter coroutine per value, kept so a new change can stop the previous count before
    /// starting its own.
    /// </summary>
    IEnumerator m_pIEnumeratorChip;
    IEnumerator m_pIEnumeratorCash;
    IEnumerator m_pIEnumeratorDiamond;
    IEnumerator m_pIEnumeratorStamina;
    IEnumerator m_pIEnumeratorTicket;
    IEnumerator m_pIEnumeratorNoGutter;
    IEnumerator m_pIEnumeratorSizeup;

    /// <summary>
    /// Values last written to the labels; OnUpdate compares live AccountManager values against
    /// these, and they stay -1 until OnIn fills them.
    /// </summary>
    private long m_lastCash = -1;
    private long m_lastChip = -1;
    private int m_lastDiamond = -1;
    private int m_lastHeart = -1;
    private int m_lastTicket = -1;
    private int m_lastNoGutter = -1;
    private int m_lastSizeup = -1;

    /// <summary>
    /// Set by SetShopState and read by OnUpdate to decide whether the repurchase badge may show.
    /// </summary>
    private ShopUI.State m_state;

    /// <summary>
    /// All buttons share OnClickFunction, which tells them apart by sender; the three primary
    /// buttons must be assigned, since they are hooked without a null check.
    /// </summary>
    private void Awake()
    {
        UIEventListener.Get(btnCash).onClick = OnClickFunction;
        UIEventListener.Get(btnChip).onClick = OnClickFunction;
        UIEventListener.Get(btnDiamond).onClick = OnClickFunction;

        if (m_btnCash2 != null)
        {
            UIEventListener.Get(m_btnCash2).onClick = OnClickFunction;
        }

        if(m_btnChip2!=null)
        {
            UIEventListener.Get(m_btnChip2).onClick = OnClickFunction;
        }

        if( m_btnDiamond2!=null)
        {
            UIEventListener.Get(m_btnDiamond2).onClick = OnClickFunction;
        }
    }
	
    /// <summary>
    /// Stops every counter coroutine and drops the references, so a later StartNumberAnim does not
    /// stop an enumerator from before the disable; a label stopped mid-count keeps its partial
    /// number until written again.
    /// </summary>
    void OnDisable()
    {
        m_pIEnumeratorChip = null;
        m_pIEnumeratorCash = null;
        m_pIEnumeratorDiamond = null;
        m_pIEnumeratorStamina = null;
        m_pIEnumeratorTicket = null;
        m_pIEnumeratorNoGutter = null;
        m_pIEnumeratorSizeup = null;

        StopAllCoroutines();
    }

    /// <summary>
    /// Resyncs the copies without animating, so values changed while the panel was away appear at
    /// once instead of counting on the next update; stamina is cast to int to match m_lastHeart.
    /// </summary>
    protected override void OnIn(bool isFirstCall)
    {
        m_lastChip = AccountManager.Instance.Chip;
        m_lastCash = AccountManager.Instance.Cash;
        m_lastDiamond = AccountManager.Instance.Diamond;
        m_lastHeart = (int)AccountManager.Instance.Stamina;
        m_lastTicket = AccountManager.Instance.Ticket;
        m_lastNoGutter = AccountManager.Instance.GetInGameItemCount(CommonDefine.InGameItem.NoGutter);
        m_lastSizeup = AccountManager.Instance.GetInGameItemCount(CommonDefine.InGameItem.SizeUp);

        SetLabel(m_lastChip, m_labelChip2);
        SetLabel(m_lastCash, m_labelCash2);
        SetLabel(m_lastDiamond, m_labelDiamond2);

        SetLabel(m_lastChip, labelChip);
        SetLabel(m_lastCash, labelCash);
        SetLabel(m_lastDiamond, labelDiamond);

        SetLabel(m_lastHeart, labelHeart);
        SetLabel(m_lastTicket, labelTicket);
        SetLabel(m_lastNoGutter, labelNoGutter);
        SetLabel(m_lastSizeup, labelSizeup);

        chipAnimationObject.Play(idleAnimationName);
        cashAnimationObject.Play(idleAnimationName);
        DiamondAnimationObject.Play(idleAnimationName);
        StaminaAnimationObject.Play(idleAnimationName);
        TicketAnimationObject.Play(idleAnimationName);
        noGutterAnimationObject.Play(idleAnimationName);
        sizeUpAnimationObject.Play(idleAnimationName);

    }

    protected override void OnUpdate()
    {
        int currentNoGutterItemCount = AccountManager.Instance.GetInGameItemCount(CommonDefine.InGameItem.NoGutter);
        int currentSizeupItemCount = AccountManager.Instance.GetInGameItemCount(CommonDefine.InGameItem.SizeUp);

        // The visible label set counts and the other is set directly, so both end on the same
        // value. Example: cash goes from 100 to 150 while m_CashChipDiamondObject is active.
        // m_labelCash2 counts 100 to 150 over chipAnimTime with the up clip, and labelCash shows
        // 150 at once. m_lastCash becomes 150, so the next frame does nothing.
        if (m_lastCash != AccountManager.Instance.Cash)
        {
            if (m_CashChipDiamondObject.activeSelf == true)
            {
                StartNumberAnim(m_lastCash, AccountManager.Instance.Cash, cashAnimationObject, m_labelCash2, ref m_pIEnumeratorCash);
                SetLabel(AccountManager.Instance.Cash, labelCash);
            }
            else
            {
                StartNumberAnim(m_lastCash, AccountManager.Instance.Cash, cashAnimationObject, labelCash, ref m_pIEnumeratorCash);
                SetLabel(AccountManager.Instance.Cash, m_labelCash2);
            }
            m_lastCash = AccountManager.Instance.Cash;
        }

        if (m_lastChip != AccountManager.Instance.Chip)
        {
            if (m_CashChipDiamondObject.activeSelf == true)
            {
                StartNumberAnim(m_lastChip, AccountManager.Instance.Chip, chipAnimationObject, m_labelChip2, ref m_pIEnumeratorChip);
                SetLabel(AccountManager.Instance.Chip, labelChip);
            }
            else
            {
                StartNumberAnim(m_lastChip, AccountManager.Instance.Chip, chipAnimationObject, labelChip, ref m_pIEnumeratorChip);

                SetLabel(AccountManager.Instance.Chip, m_labelChip2);
            }
            m_lastChip = AccountManager.Instance.Chip;
        }

        if (m_lastDiamond != AccountManager.Instance.Diamond)
        {
            if (m_CashChipDiamondObject.activeSelf == true)
            {
                StartNumberAnim(m_lastDiamond, AccountManager.Instance.Diamond, DiamondAnimationObject, m_labelDiamond2, ref m_pIEnumeratorDiamond);
                SetLabel(AccountManager.Instance.Diamond, labelDiamond);
            }
            else
            {
                StartNumberAnim(m_lastDiamond, AccountManager.Instance.Diamond, DiamondAnimationObject, labelDiamond, ref m_pIEnumeratorDiamond);
                SetLabel(AccountManager.Instance.Diamond, m_labelDiamond2);
            }
            m_lastDiamond = AccountManager.Instance.Diamond;
        }

        // Stamina, ticket and the two item counts each have a single label and animate it
        // directly; stamina is truncated to int for both the animation and the stored copy.
        if (m_lastHeart != AccountManager.Instance.Stamina)
        {
            StartNumberAnim((int)m_lastHeart, (int)AccountManager.Instance.Stamina, StaminaAnimationObject, labelHeart, ref m_pIEnumeratorStamina);
            m_lastHeart = (int)AccountManager.Instance.Stamina;
        }

        if (m_lastTicket != AccountManager.Instance.Ticket)
        {
            StartNumberAnim(m_lastTicket, AccountManager.Instance.Ticket, TicketAnimationObject, labelTicket, ref m_pIEnumeratorTicket);
            m_lastTicket = AccountManager.Instance.Ticket;
        }

        if (m_lastNoGutter != currentNoGutterItemCount)
        {
            StartNumberAnim(m_lastNoGutter, currentNoGutterItemCount, noGutterAnimationObject, labelNoGutter, ref m_pIEnumeratorNoGutter);
            m_lastNoGutter = currentNoGutterItemCount;
        }

        if (m_lastSizeup != currentSizeupItemCount)
        {
            StartNumberAnim(m_lastSizeup, currentSizeupItemCount, sizeUpAnimationObject, labelSizeup, ref m_pIEnumeratorSizeup);
            m_lastSizeup = currentSizeupItemCount;
        }

        // The badge follows the bonus flag only in the Special state and is hidden in any other;
        // SetActive is called only when the wanted state differs.
        if (RePurchaseObject != null)
        {
            if (m_state == ShopUI.State.Special)
            {
                bool isPurchaseBonusTime = ShopInfoManager.Instance.IsPurchaseBonusTime;
                if (isPurchaseBonusTime != RePurchaseObject.activeSelf)
                {
                    RePurchaseObject.SetActive(isPurchaseBonusTime);
                }
            }
            else if (RePurchaseObject.activeSelf)
            {
                RePurchaseObject.SetActive(false);
            }
            if (RePurchaseObject.activeSelf)
            {
                // Remaining time is the bonus end minus server time, a TimeSpan split into days,
                // hours, minutes and seconds for the localized text.
                var time = ShopInfoManager.Instance.RePurchaseBonusEndTime - BKNetwork.Instance.ServerTime;
                textSpecialRePurchaseTime.text = Localization.Get("RepurchaseBonusLeftTime", time.Days, time.Hours, time.Minutes, time.Seconds);
            }
        }
    }

    /// <summary>
    /// The title key is ShopT_ plus the enum name, e.g. state Special looks up ShopT_Special.
    /// </summary>
    public void SetShopState(ShopUI.State state)
    {
        labelState.text = Localization.Get("ShopT_" + state.ToString());
        m_state = state;
    }

	/// <summary>
	/// Activates only the group whose name matches strType and hides the rest; an unrecognised
	/// string hides all six.
	/// </summary>
	public void ShowTopType(string strType)
	{
		m_CashChipDiamondObject.SetActive(strType == "CashChipDiamond");
        cashChipObject.SetActive(strType == "CashChip");
		diamondObject.SetActive(strType == "Diamond");
		heartObject.SetActive(strType == "Heart");
        ticketObject.SetActive(strType == "Ticket");
        itemObject.SetActive(strType == "Item");
	}

    /// <summary>
    /// Formats through the localized Number pattern; a null label is skipped so optional label
    /// slots can stay empty.
    /// </summary>
    private void SetLabel(long nValue, UILabel label)
    {
        if (label == null)
        {
            return;
        }
        label.text = Localization.Get("Number", nValue);
    }

    // Number Animation
    private void StartNumberAnim(
        long start,
        long end,
        Animation AnimationObject,
        UILabel label,
        ref IEnumerator _IEnumerator
        )
    {
        // A null label ends the call before any animation, leaving the enumerator field and the
        // icon untouched.
        if (label == null)
        {
            return;
        }

        // A decrease plays the down clip and anything else the up clip, with idle queued to follow
        // once it ends.
        AnimationObject.Play(start > end ? downAnimationName : upAnimationName);
        AnimationObject.PlayQueued(idleAnimationName);

        // Stopping the previous count first keeps two coroutines from writing the same label; the
        // ref parameter stores the new one back into the caller's field.
        if (_IEnumerator != null)
        {
            StopCoroutine(_IEnumerator);
        }

        _IEnumerator = UIUtility.ChipLabelAnim(label, 0.0f, chipAnimTime , start, end, true);
        StartCoroutine(_IEnumerator);
    }

    /// <summary>
    /// Each branch accepts either button variant; an unassigned optional button is null and never
    /// equals the clicked object.
    /// </summary>
    void OnClickFunction(GameObject go)
    {
        if (go == btnCash || go == m_btnCash2)
        {
            ShopUI.Instance.OpenCashShop();
        }
        else if (go == btnChip || go == m_btnChip2)
        {
            ShopUI.Instance.OpenChipShop();
        }
        else if (go == btnDiamond || go == m_btnDiamond2)
        {
            ShopUI.Instance.OpenDiamondShop();
        }
    }
}
