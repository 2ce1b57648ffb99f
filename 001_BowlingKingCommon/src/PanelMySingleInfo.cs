/*
 * Shows the player's profile, level bar, cash and chip balances, and stamina with its recharge
 * countdown, plus buttons for the shops, the profile, stamina gifts, and weekly challenge ranking
 * and rewards. OnIn resets the tracked values, draws the current ones without animation and then
 * starts UpdateCoroutine. That coroutine polls AccountManager once a second. On each tick it
 * animates balances and stamina that differ from their m_last values, advances the countdown, and
 * redraws level and experience when they change.
 */
using UnityEngine;
using System.Collections;

public class PanelMySingleInfo : UIPopupPanel 
{
    //----------------------------------------------
    // Private Value
    //----------------------------------------------
    public GameObject goRanking;
    public GameObject     m_Info;
    public UILabel        m_labelRanking;
    public UILabel        m_labelReward;
    public UILabel       labelMaxStamina;
    public UILabel       labelStamina;
    public UILabel       labelStaminaTime;
    public GameObject    staminaRemainTimeClock;
    public UILabel      labelName;
    public UITexture    texProfile;

    public UILabel      labelLevel;
    public UISprite     spriteExp;

    public UITexture    texFlag;

    public UILabel      labelCash;
    public UILabel      labelChip;

    public GameObject    btnStamina;
    public GameObject 	btnCash;
    public GameObject 	btnChip;
    public GameObject 	btnProfile;
    public GameObject 	btnSendStamina;
    public GameObject 	btnRank;
    public GameObject 	btnReward;

    public GameObject   PlusCashObject;

    public GameObject   PlusChipObject;

    public GameObject   PlusStaminaObject;

    public Animation    chipAnimationObject;
    public Animation    cashAnimationObject;
    public Animation    staminaAnimationObject;

    public string       upAnimationName;
    public string       downAnimationName;
    public string       idleAnimationName;

    //계속 Coroutine 누수 생겨서 CoroutineManager에서 제거.!
    IEnumerator m_pIEnumeratorChip = null;
    /// <summary>
    /// Together with the chip field above, these hold each label's running count coroutine so that
    /// StartNumberAnim can stop it before restarting.
    /// </summary>
    IEnumerator m_pIEnumeratorCash = null;
    IEnumerator m_pIEnumeratorStamina = null;

    public const float      chipAnimTime = 1.616f;

    public GameObject nationalPlayer;

    /////////////////////////////////////////////////////////////////////
    private int  m_lastStaminaTime = 0;
    /// <summary>
    /// These hold the values last drawn; level and experience start at -1 so the first UpdateLevel
    /// call draws them. m_lastStaminaTime holds the last countdown in seconds so the text is
    /// rewritten only when it changes.
    /// </summary>
    private int  m_lastLevel = -1;
    private int  m_lastExp   = -1;
    private long m_lastCash = -1;
    private long m_lastChip = -1;
    private int  m_lastStamina = -1;
    private bool m_isFacebookProfileLoadComplete = false;


    //----------------------------------------------
    // Awake
    //----------------------------------------------
    void Awake()
    {
        UIEventListener.Get(btnStamina).onClick = OnClickFunction;
        UIEventListener.Get(btnCash).onClick = OnClickFunction;
        UIEventListener.Get(btnChip).onClick = OnClickFunction;
        UIEventListener.Get(btnProfile).onClick = OnClickFunction;
        UIEventListener.Get(btnSendStamina).onClick = OnClickFunction;
        UIEventListener.Get(btnRank).onClick = OnClickFunction;
        UIEventListener.Get(btnReward).onClick = OnClickFunction;
    }

    void OnDisable()
    {
        m_pIEnumeratorChip = null;
        m_pIEnumeratorCash = null;
        m_pIEnumeratorStamina = null;
        
        StopAllCoroutines();
    }

    //----------------------------------------------
    // In
    //----------------------------------------------
    protected override void OnIn(bool isFirstCall)
    {
        
        // These are reset on every opening: InitStamina reseeds the stamina value, and the zero
        // countdown forces the next nonzero remaining time to be drawn.
        m_isFacebookProfileLoadComplete = false;
        m_lastStamina = -1;
        m_lastStaminaTime = 0;
        m_lastChip = AccountManager.Instance.Chip;
        m_lastCash = AccountManager.Instance.Cash;

        SetLabel(m_lastChip, labelChip);
        SetLabel(m_lastCash, labelCash);
        InitStamina();

        chipAnimationObject.Play(idleAnimationName);
        cashAnimationObject.Play(idleAnimationName);
        staminaAnimationObject.Play(idleAnimationName);

        UpdateProfile();
        UpdateLevel();
        nationalPlayer.SetActive(false);

        // The ranking marker shows only when the A/B flag is on and the weekly challenge badge
        // count is nonzero; otherwise it is hidden.
        if (ABTestManager.Instance.GetChallengeNewRewardEnable)
        {
            int iWeeklyChallengeNew = MainMenuBadgeManager.Instance.Get(BowlingKingWebCommon.EMAIN_MENU_ID.WeeklyChallengeBestScore);
            if (null != goRanking)
            {
                goRanking.SetActive(0 != iWeeklyChallengeNew);
            }
        }
        else
        {
            if (null != goRanking)
            {
                goRanking.SetActive(false);
            }
        }

        {
            // Stopping first keeps a reopened panel from running two polling loops side by side;
            // it also ends any counting animation left over from before.
            StopAllCoroutines();
            StartCoroutine(UpdateCoroutine());
        }
    }

    IEnumerator UpdateCoroutine()
    {
        // The loop runs until the panel is disabled, when OnDisable stops all coroutines.
        while (true)
        {
            UpdateStamina();
            UpdateMoney();
            UpdateLevel();

            // 로딩이 늦을 경우를 고려하여, 로딩 완료 여부 체크
            // child class에서 base.OnUpdate를 호출하지 않기 때문에 해당 부분에서 구현했습니다.
            if (AccountManager.Instance.IsFacebookLogin && !m_isFacebookProfileLoadComplete && AccountManager.Instance.IsFacebookProfileLoadComplete)
            {
                UpdateProfile();
            }  

            yield return new WaitForSeconds(1f);
        }
    }

    void InitStamina()
    {
        // The maximum is drawn once per opening, as a suffix after the current stamina label.
        labelMaxStamina.text = " / " + ShardConfigInfo.Instance.MaxStamina.ToString();
        m_lastStamina = AccountManager.Instance.Stamina;
        SetLabel(m_lastStamina, labelStamina);

        // 스태미너가 가득 찼다면 clock 아이콘 표시 끔.
        // 아니라면 갱신에 들어감
        if (AccountManager.Instance.Stamina >= ShardConfigInfo.Instance.MaxStamina)
        {
            staminaRemainTimeClock.SetActive(false);
            labelStaminaTime.gameObject.SetActive(false);
        }
        else
        {
            UpdateStaminaTime();
        }
    }

    void UpdateStamina()
    {
        if (m_lastStamina != AccountManager.Instance.Stamina)
        {
            // 스태미너 증감이 일어났다면 갱신함.
            StartNumberAnim(m_lastStamina, AccountManager.Instance.Stamina, staminaAnimationObject, labelStamina, ref m_pIEnumeratorStamina);
            m_lastStamina = AccountManager.Instance.Stamina;

            // 스태미너가 가득차면 시계 아이콘 제거
            if (AccountManager.Instance.Stamina >= ShardConfigInfo.Instance.MaxStamina)
            {
                staminaRemainTimeClock.SetActive(false);
                labelStaminaTime.gameObject.SetActive(false);
            }
        }

        // This is called on every tick even without a stamina change, so the countdown keeps
        // moving; it does nothing once stamina is full.
        UpdateStaminaTime();
    }

    void UpdateStaminaTime()
    {
        // 스태미너가 가득 차지 않은 경우에만 남은 시간 출력
        if (AccountManager.Instance.Stamina < ShardConfigInfo.Instance.MaxStamina)
        {
            int iRemainTimeSec = (int)AccountManager.Instance.RemainStaminaChargeTime;

            // A zero remaining time while stamina is not full writes a zero minute-second text but
            // leaves the clock and label visibility as they were.
            if (iRemainTimeSec != 0)
            {
                staminaRemainTimeClock.SetActive(true);

                labelStaminaTime.gameObject.SetActive(true);
                if (m_lastStaminaTime != iRemainTimeSec)
                {
                    // For example, 3725 seconds gives hour 1, minute 2 and second 5 and uses the
                    // hour-minute text; 125 seconds gives 0, 2 and 5 and uses the minute-second
                    // text. The % 86400 drops whole days before the hours are taken.
                    int iHour = iRemainTimeSec % 86400 / 3600;
                    int iMin = iRemainTimeSec % 3600 / 60;
                    int iSec = iRemainTimeSec % 60;

                    // 1시간 이상 남았으면 텍스트 포멧이 변함.
                    if (iHour > 0)
                    {
                        // HH:MM 형태로 출력
                        labelStaminaTime.text = Localization.Get("PanelMyInfo_StaminaCharge_RemainTime2", iHour, iMin);
                    }
                    else
                    {
                        // MM:SS 형태로 출력
                        labelStaminaTime.text = Localization.Get("PanelMyInfo_StaminaCharge_RemainTime", iMin, iSec);
                    }
                    m_lastStaminaTime = iRemainTimeSec;
                }

            }
            else
            {
                labelStaminaTime.text = Localization.Get("PanelMyInfo_StaminaCharge_RemainTime", 0, 0);

            }
        }
    }

    void UpdateProfile()
    {
        labelName.text = UIUtility.SetLabelTextPossible(labelName, AccountManager.Instance.Name, AccountManager.Instance.UID);
        texProfile.mainTexture = AccountManager.Instance.ProfileTexture;
        texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(AccountManager.Instance.CountryCode);

        // This copies the account's load flag rather than setting true, so the coroutine's recheck
        // stays armed until the Facebook portrait finishes loading, and then it redraws once.
        m_isFacebookProfileLoadComplete = AccountManager.Instance.IsFacebookProfileLoadComplete;
    }

    void UpdateMoney()
    {
        UpdateCashNow();
        UpdateChipNow();
    }

    void UpdateLevel()
    {
        if(AccountManager.Instance.Level != m_lastLevel)
        {
            labelLevel.text = AccountManager.Instance.Level.ToString();
            m_lastLevel = AccountManager.Instance.Level;
        }

        if(m_lastExp != AccountManager.Instance.Exp)
        {
            // The fill is Exp over MaxExp clamped to 0..1; for example, 30 of 120 fills a quarter
            // of the bar.
            spriteExp.fillAmount = Mathf.Clamp01((float)AccountManager.Instance.Exp / (float)AccountManager.Instance.MaxExp);
            m_lastExp = AccountManager.Instance.Exp;
        }
    }

    //----------------------------------------------
    // StartNumberAnim
    // -> summary : Number Up / Down Animation Setting
    //----------------------------------------------
    void StartNumberAnim(long start, long end, Animation AnimationObject, UILabel label, ref IEnumerator _IEnumerator)
    {
        // Rising or equal values play the up clip and falling ones play the down clip, with idle
        // queued after it; the label's previous count coroutine is stopped so that only one count
        // writes to it.
        AnimationObject.Play(start <= end ? upAnimationName : downAnimationName);
        AnimationObject.PlayQueued(idleAnimationName);

        if(_IEnumerator != null)
        {
            StopCoroutine(_IEnumerator);
        }
        
        _IEnumerator = UIUtility.ChipLabelAnim(label, 0, chipAnimTime, start, end, true, null);
        StartCoroutine(_IEnumerator);
    }

    void SetLabel(long nValue, UILabel label)
    {
        label.text = Localization.Get("Number", nValue);
    }

    public void UpdateCashNow()
    {
        // The count runs from the last drawn cash to the new value, and only then is m_last moved
        // to the new value; UpdateChipNow below works the same way.
        if(AccountManager.Instance.Cash != m_lastCash)
        {
            StartNumberAnim(m_lastCash, AccountManager.Instance.Cash, cashAnimationObject, labelCash, ref m_pIEnumeratorCash);

            m_lastCash = AccountManager.Instance.Cash;
        }
    }

    public void UpdateChipNow()
    {
        if(AccountManager.Instance.Chip != m_lastChip)
        {
            StartNumberAnim(m_lastChip, AccountManager.Instance.Chip, chipAnimationObject, labelChip, ref m_pIEnumeratorChip);

            m_lastChip = AccountManager.Instance.Chip;
        }
    }

    //----------------------------------------------
    // OnClickFunction
    //----------------------------------------------
    void OnClickFunction(GameObject go)
    {
        // Each button is matched by reference; a sender that matches none does nothing.
        if( go == btnCash )
        {
            ShopUI.Instance.OpenCashShop();
        }
        else if( go == btnChip )
        {
            ShopUI.Instance.OpenChipShop();
        }
        else if (go == btnProfile)
        {
            PopupUI.Instance.OpenMyProfilePopup();
        }
        else if (go == btnSendStamina)
        {
            // Sending stamina goes through a gift box info request to the network layer.
            BKNetwork.Instance.GiftBoxInfoReq(false, true);
        }
        else if (go == btnRank)
        {
            PopupUI.Instance.OpenChallengeRanking();
        }
        else if (go == btnReward)
        {
            PopupUI.Instance.OpenChallengeReward();
        }
        else if (go == btnStamina)
        {
            ShopUI.Instance.OpenStaminaShop();
        }

    }
}
