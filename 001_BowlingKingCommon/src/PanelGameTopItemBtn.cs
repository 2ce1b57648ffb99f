/*
 * Controls one in-game item button: size up, no gutter, rewind or split ball. Play works out the
 * usable count from owned items plus the player's matching skill charges, picks the count colour,
 * and shows either the use button or the disabled button. PlayItem and PlaySkill refresh the same
 * view after an item or skill was used. A click on the use button goes through UseItem, which
 * either opens the buying popup when nothing is owned or sends the use request to the network
 * layer. OnBuy handles a purchase from that popup by checking cash, and RollBall marks the roll,
 * which changes how split ball is used.
 */
using UnityEngine;

public class PanelGameTopItemBtn : MonoBehaviourObject
{
    /// <summary>
    /// When false, RollBall hides the button once the ball is rolling; when true, the button stays
    /// only if it was active and is still usable.
    /// </summary>
    public bool isInUseRollBall = false;
    public CommonDefine.InGameItem itemType;
    public GameObject countGroup;
    public UILabel labelCount;
	public UILabel labelLongCount;
	public UISprite ImageCount;
    public GameObject btnUse;
    public GameObject btnDisable;
    public PanelGameTopPopupBuying panelGameTopPopupBuying;

    /// <summary>
    /// Counts with this many digits or more go to labelLongCount and shorter ones to labelCount;
    /// for example, 99 shows in labelCount and 100 in labelLongCount.
    /// </summary>
    private const int longCount = 3;    // 두자리 초과면 킹따리 붙은 텍스트를 구분하고자 함.

    /// <summary>
    /// The player's skill for this item type, found in Play; its charges add to the count and
    /// decide the count colour. It is null when the item type has no mapped skill or the player
    /// holds none.
    /// </summary>
    private EffectInfo m_SkillInfo;
    /// <summary>
    /// Reset in Play and set in RollBall; UseItem reads it to decide whether split ball goes
    /// through the buying popup or is used straight away.
    /// </summary>
    private bool m_bIsRollingBall = false;
    private Collider btnUseCollider;

    void Awake()
    {
        // Both buttons share one handler, which tells them apart by the clicked object; clicks on
        // the disabled button do nothing.
        UIEventListener.Get(btnUse).onClick = OnClickFunction;
        UIEventListener.Get(btnDisable).onClick = OnClickFunction;
    }

    private void Start()
    {
        // The collider is cached once, and every later toggle of it is null-checked, so a button
        // without a collider still works.
        if(btnUseCollider == null && btnUse != null)
        {
            btnUseCollider = btnUse.GetComponent<Collider>();
        }
    }

    public void Play()
    {
        m_bIsRollingBall = false;
        if (btnUseCollider != null)
            btnUseCollider.enabled = true;

        int count = AccountManager.Instance.GetInGameItemCount(itemType);

        m_SkillInfo = null;
        // Only these four item types map to a skill; any other type leaves m_SkillInfo null and
        // uses the owned count alone.
        if (itemType == CommonDefine.InGameItem.SizeUp)
        {
            m_SkillInfo = EffectManager.Instance.GetInGameSkill(AccountManager.Instance.PID, BowlingKingCommon.eEffectSkillType.IncreaseBallSize);
        }
        else if (itemType == CommonDefine.InGameItem.NoGutter)
        {
            m_SkillInfo = EffectManager.Instance.GetInGameSkill(AccountManager.Instance.PID, BowlingKingCommon.eEffectSkillType.NoGutter);
        }
        else if (itemType == CommonDefine.InGameItem.Rewind)
        {
            m_SkillInfo = EffectManager.Instance.GetInGameSkill(AccountManager.Instance.PID, BowlingKingCommon.eEffectSkillType.PlayRewind);
        }
        else if (itemType == CommonDefine.InGameItem.SplitBall)
        {
            m_SkillInfo = EffectManager.Instance.GetInGameSkill(AccountManager.Instance.PID, BowlingKingCommon.eEffectSkillType.SplitBall);
        }

        // Yellow marks a count that includes skill charges, white a count of bought items only;
        // for example, 2 items and 1 charge show 3 in yellow.
        if (m_SkillInfo != null)        // 스킬을 보유하고 있다
        {
            if(m_SkillInfo.nUseCnt > 0)
            {
                ImageCount.color = clrSkill;
            }
            else
            {
                ImageCount.color = clrItem;
            }
            count += m_SkillInfo.nUseCnt;
        }

        // IsUsePossible looks only at owned items and cash, not skill charges, so a player with
        // charges but no items and too little cash gets the disabled button.
        if (IsUsePossible)          // 사용할 수 있다
        {
            if (btnUseCollider != null)
                btnUseCollider.enabled = true;

            btnUse.SetActive(true);
            btnDisable.SetActive(false);
       
            if (btnUseCollider != null)
                btnUseCollider.enabled = true;

            if (countGroup != null)
            {
                countGroup.SetActive(count > 0);
                string countText = count.ToString();
                labelCount.text = countText.Length < longCount ? countText : string.Empty;
                labelLongCount.text = countText.Length >= longCount ? countText : string.Empty;
            }
        }
        else                        // 사용할 수 없다
        {
            if (countGroup != null)
            {
                countGroup.SetActive(false);
            }

            // Here Rewind keeps whatever buttons were shown before; its whole visibility is set by
            // the check below.
            if (itemType != CommonDefine.InGameItem.Rewind)
            {
                // rewind 는 disable 상태가 아닌 enbled 상태에서 use 만 적용해줌
                btnUse.SetActive(false);
                btnDisable.SetActive(true);

                if (btnUseCollider != null)
                    btnUseCollider.enabled = true;
            }
        }

        if (itemType == CommonDefine.InGameItem.Rewind)
        { 
            // Rewind is shown only while fewer rewinds than the configured maximum were used and
            // the current frame has reached the configured first frame; with a maximum of 1, for
            // example, it hides after the first rewind.
            SetActive(BowlingGameSystem.Instance.RewindCount < ShardConfigInfo.Instance.RewindMaxCount &&
                            !(BowlingPlayerManager.Instance.CurrentPlayer.CurrentFrame < ShardConfigInfo.Instance.RewindPossibleFrame));
        }
    }

    /// <summary>
    /// Closes the buying popup without the rolling flag and re-enables the use collider for the
    /// next turn.
    /// </summary>
    public void Stop()
    {
        if (btnUseCollider != null)
            btnUseCollider.enabled = true;

        panelGameTopPopupBuying.Close(false);
    }

    public void PlayItem(CommonDefine.InGameItem item)
    {
        if (item == this.itemType)
        {
            // Rewind is hidden after use instead of switching to the disabled button.
            if (item == CommonDefine.InGameItem.Rewind)
            {
                // rewind 는 disable 상태가 아닌 enbled 상태에서 use 만 적용해줌
                Stop();
                SetActive(false);
            }
            else
            {
                btnUse.SetActive(false);
                btnDisable.SetActive(true);

                if (btnUseCollider != null)
                    btnUseCollider.enabled = true;

                int skillcnt = 0;

                if (m_SkillInfo != null)
                {
                    // Charges are read again here, since the use may have spent one since Play.
                    skillcnt = EffectManager.Instance.GetInGameSkillCount(AccountManager.Instance.PID, m_SkillInfo.nEffectID);
                }

                if (skillcnt > 0)
                {
                    ImageCount.color = clrSkill;
                }
                else
                {
                    ImageCount.color = clrItem;
                }

                int count = AccountManager.Instance.GetInGameItemCount(itemType) + skillcnt;
                if (countGroup != null)
                {
                    countGroup.SetActive(count > 0);
                }

                string countText = count.ToString();
                labelCount.text = countText.Length < longCount ? countText : string.Empty;
                labelLongCount.text = countText.Length >= longCount ? countText : string.Empty;
            }
        }
    }

    public void PlaySkill(BowlingKingCommon.eEffectSkillType eSkill)
    {
        // Maps the skill type to its item type; unmapped skills stay None and so match only a
        // button whose item type is None.
        CommonDefine.InGameItem inGameItem = CommonDefine.InGameItem.None;
        if (eSkill == BowlingKingCommon.eEffectSkillType.IncreaseBallSize)
        {
            inGameItem = CommonDefine.InGameItem.SizeUp;
        }
        else if (eSkill == BowlingKingCommon.eEffectSkillType.NoGutter)
        {
            inGameItem = CommonDefine.InGameItem.NoGutter;
        }
        else if (eSkill == BowlingKingCommon.eEffectSkillType.PlayRewind)
        {
            inGameItem = CommonDefine.InGameItem.Rewind;
        }
        else if (eSkill == BowlingKingCommon.eEffectSkillType.SplitBall)
        {
            inGameItem = CommonDefine.InGameItem.SplitBall;
        }

        if (inGameItem == this.itemType)
        {
            btnUse.SetActive(false);
            btnDisable.SetActive(true);

            if (btnUseCollider != null)
                btnUseCollider.enabled = true;

            int skillcnt = 0;

            if (m_SkillInfo != null)
            {
                skillcnt = EffectManager.Instance.GetInGameSkillCount(AccountManager.Instance.PID, m_SkillInfo.nEffectID);
            }

            if (skillcnt > 0)
            {
                ImageCount.color = clrSkill;
            }
            else
            {
                ImageCount.color = clrItem;
            }

            int count = AccountManager.Instance.GetInGameItemCount(itemType) + skillcnt;
            if (countGroup != null)
            {
                countGroup.SetActive(count > 0);
            }

            string countText = count.ToString();
            labelCount.text = countText.Length < longCount ? countText : string.Empty;
            labelLongCount.text = countText.Length >= longCount ? countText : string.Empty;
        }
    }

    public void RollBall()
    {
        m_bIsRollingBall = true;
        // Keeps the button only if it was active, is meant for use while rolling, and is still
        // usable.
        SetActive(_activeSelf && isInUseRollBall && IsUsePossible);

        if (btnUseCollider != null)
            btnUseCollider.enabled = true;

        // Closes the buying popup, flagging that the close comes from the roll.
        panelGameTopPopupBuying.Close(true);
    }

    void UseItem()
    {
        int skillcnt = 0;

        if (m_SkillInfo != null)
        {
            skillcnt = EffectManager.Instance.GetInGameSkillCount(AccountManager.Instance.PID, m_SkillInfo.nEffectID);
        }

        int count = AccountManager.Instance.GetInGameItemCount(itemType) + skillcnt;

        // The total counts both items and skill charges, so zero means nothing at all to spend;
        // clicking again toggles the purchase popup closed.
        if (count == 0)             // 아이템이 없다
        {
            if(panelGameTopPopupBuying.IsOpen)
            {
                panelGameTopPopupBuying.Close(false);
            }
            else
            {
                panelGameTopPopupBuying.Open(OnBuy, false);
            }
        }
        else                        // 아이템이 있다
        {
            // Split ball is used directly only once the ball is rolling; before that, the click
            // toggles the popup in its second mode even though items are owned.
            if (itemType == CommonDefine.InGameItem.SplitBall)
            {
                if (m_bIsRollingBall == false)
                {
                    if (panelGameTopPopupBuying.IsOpen)
                    {
                        panelGameTopPopupBuying.Close(false);
                    }
                    else
                    {
                        panelGameTopPopupBuying.Open(OnBuy, true);
                    }
                }
                else
                {
                    UseItem(true);
                }
            }
            else
            {
                UseItem(false);
            }
        }
    }

    void UseItem(bool isPurchase)
    {
        if (itemType == CommonDefine.InGameItem.Rewind)
        {
            // Rewind goes through the frame rollback request instead of the item request, and
            // keeps its collider enabled.
            BKNetwork.Instance.RollBackFrameReq(false);
        }
        else
        {
            // The collider is turned off before the request so the button takes no more clicks;
            // Play, Stop, PlayItem, PlaySkill, RollBall and a failed OnBuy turn it back on.
            if (btnUseCollider != null)
                btnUseCollider.enabled = false;

            BKNetwork.Instance.UseItem(itemType, isPurchase);
        }
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnUse)               // 사용 버튼
        {
            UseItem();
        }
        else if (go == btnDisable)      // 사용 불가 버튼
        {
        }
    }

    void OnBuy()
    {
        // IsUseCashPossible checks the rewind price from shard config for rewind and the shop
        // price for every other item.
        if (IsUseCashPossible == true)
        {
            // Split ball bought this way is only added to the local count and shown as 1, to be
            // used later through UseItem; other items are used at once as a purchase.
            if (itemType == CommonDefine.InGameItem.SplitBall)
            {
                countGroup.SetActive(true);
                labelCount.text = "1";

                AccountManager.Instance.AddInGameItemCount(itemType, 1);
            }
            else
            {
                UseItem(true);
            }

            panelGameTopPopupBuying.Close(false);
        }
        else
        {
            // Without enough cash, the collider is re-enabled and the cash shop opens, leaving the
            // popup as it is.
            if (btnUseCollider != null)
                btnUseCollider.enabled = true;

            ShopUI.Instance.OpenCashShop();
        }
    }

    /// <summary>
    /// True when at least one item is owned or the cash covers the shop price; for example, 0
    /// items, a cost of 10 and 12 cash give true.
    /// </summary>
    bool IsUsePossible
    {
        get
        {
            int count = AccountManager.Instance.GetInGameItemCount(itemType);
            return count > 0 || (AccountManager.Instance.Cash >= ShopInfoManager.Instance.GetIngameItemProductInfoCost(itemType));
        }
    }

    bool IsUseCashPossible
    {
        get
        {
            if(itemType == CommonDefine.InGameItem.Rewind)
            {
                return AccountManager.Instance.Cash >= ShardConfigInfo.Instance.RewindCostValue;
            }
            
            return AccountManager.Instance.Cash >= ShopInfoManager.Instance.GetIngameItemProductInfoCost(itemType);
        }
    }

    /// <summary>
    /// Count colours: yellow when skill charges are included, white for items only.
    /// </summary>
    private static Color clrSkill = new Color(1.0f, 0.9f, 0.0f);
    private static Color clrItem = new Color(1.0f, 1.0f, 1.0f);
}
