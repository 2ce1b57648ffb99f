/*
 * Shows the player's name, portrait, flag, level bar and cash, chip and ticket balances, and opens
 * the matching shop or profile popup when a button is clicked. OnIn snapshots the balances and
 * draws them without animation. OnUpdate then polls AccountManager every frame, animating any
 * balance that differs from its m_last value and redrawing level and experience only when they
 * change. Balance polling runs only while StartUpdateMoney is in effect. PanelMyInfoVSFriend shows
 * the current opponent's portrait and name, and the main panel plays or stops it from OnUpdate
 * according to the friend game state.
 */
using UnityEngine;
using System.Collections;

public class PanelMyInfo : UIPopupPanel 
{
    //----------------------------------------------
    // Private Value
    //----------------------------------------------
    public UILabel      	labelName;
    public UITexture    	texProfile;

    public UILabel      	labelLevel;
    public UISprite    		spriteExp;

    public UITexture    	texFlag;

    public UILabel      	labelCash;
    public UILabel      	labelChip;
    public UILabel      	labelTicket;

    public GameObject 		btnCash;
    public GameObject 		btnChip;
    public GameObject 		btnTicket;
    public GameObject 		btnProfile;

    public GameObject       PlusCashObject;

    public GameObject       PlusChipObject;

    public GameObject       PlusTicketObject;

    public Animation        cashAnimationObject;
    public Animation        chipAnimationObject;
    public Animation        ticketAnimationObject;

    public string           upAnimationName;
    public string           downAnimationName;
    public string           idleAnimationName;

    public GameObject nationalPlayer;

    public PanelMyInfoVSFriend panelMyInfoVSFriend;

    //계속 Coroutine 누수 생겨서 CoroutineManager에서 제거.!
    IEnumerator m_pIEnumeratorChip = null;
    /// <summary>
    /// Together with the chip field above, these hold each balance label's running count coroutine,
    /// so StartNumberAnim can stop it before starting another.
    /// </summary>
    IEnumerator m_pIEnumeratorCash = null;
    IEnumerator m_pIEnumeratorTicket = null;

    public const float      chipAnimTime = 1.616f;

    private bool  isSlotMachine = false;

    public const int MaxStamina = 5;

    /// <summary>
    /// While this is false, balance changes are not drawn; once polling resumes, each change
    /// animates in one step from the last drawn value to the current one.
    /// </summary>
    private bool m_isUpdateMoney = false;
    private int  m_lastStaminaTime = 0;
    /// <summary>
    /// These hold the values last drawn; level and experience start at -1 so the first UpdateLevel
    /// call draws them.
    /// </summary>
    private int  m_lastLevel = -1;
    private int  m_lastExp = -1;
    private long m_lastCash = -1;
    private long m_lastChip = -1;
    private long m_lastTicket = -1;
    private int  m_lastStamina = -1;
    private bool m_isFacebookProfileLoadComplete = false;


    //----------------------------------------------
    // Awake
    //----------------------------------------------
    void Awake()
    {
        UIEventListener.Get(btnCash).onClick    = OnClickFunction;
        UIEventListener.Get(btnChip).onClick    = OnClickFunction;
        UIEventListener.Get(btnTicket).onClick  = OnClickFunction;
        UIEventListener.Get(btnProfile).onClick = OnClickFunction;
    }

    void OnDisable()
    {
        // Dropping the stored enumerators along with all running coroutines keeps a half-finished
        // count from carrying into the next opening.
        m_pIEnumeratorChip = null;
        m_pIEnumeratorCash = null;
        m_pIEnumeratorTicket = null;

        // Returns to the cash-button layout so that a slot-machine layout does not survive into
        // the next opening.
        ShowTicket(false);

        StopAllCoroutines();
    }

    //----------------------------------------------
    // In
    //----------------------------------------------
    protected override void OnIn(bool isFirstCall)
    {
        // [마이페이지 정보 띄울 때 머니 Update Start]        
        StartUpdateMoney();
        // [마이페이지 정보 띄울 때 머니 Update End]

        m_lastChip    = AccountManager.Instance.Chip;
        // The balances are snapshotted and written straight to the labels, so the first OnUpdate
        // finds no difference and does not animate from an earlier opening's values.
        m_lastCash    = AccountManager.Instance.Cash;
        m_lastTicket  = AccountManager.Instance.Ticket;

        SetLabel(m_lastChip, labelChip);
        SetLabel(m_lastCash, labelCash);
        SetLabel(m_lastTicket, labelTicket);

        chipAnimationObject.Play(idleAnimationName);
        cashAnimationObject.Play(idleAnimationName);
        ticketAnimationObject.Play(idleAnimationName);

        UpdateProfile();
        UpdateLevel();
        
        // This is reset after UpdateProfile sets it true, so for a Facebook login OnUpdate redraws
        // the profile once more when IsFacebookProfileLoadComplete turns true, picking up a
        // portrait that loaded late.
        m_isFacebookProfileLoadComplete = false;

        if (nationalPlayer != null)
        {
            nationalPlayer.SetActive(false);
        }
    }

    public void SetSlotMachine(bool isActive)
    {
        ShowTicket(isActive);
    }

    protected override void OnUpdate()
    {
        // Each step compares against its m_last values, so labels are rewritten only when the
        // account data changes.
        UpdateMoney();
        UpdateLevel();

        UpdateVSFriend();

        // 로딩이 늦을 경우를 고려하여, 로딩 완료 여부 체크
        // child class에서 base.OnUpdate를 호출하지 않기 때문에 해당 부분에서 구현했습니다.
        if (AccountManager.Instance.IsFacebookLogin && !m_isFacebookProfileLoadComplete && AccountManager.Instance.IsFacebookProfileLoadComplete)
        {
            UpdateProfile();
        }   
    }

    protected override void OnFocus()
    {
        if (texProfile != null)
        {
            texProfile.mainTexture = AccountManager.Instance.ProfileTexture;
        }
    }

    /// <summary>
    /// Skips any unassigned label or texture, then marks the profile as drawn so OnUpdate stops
    /// redrawing it.
    /// </summary>
    void UpdateProfile()
    {
        if(labelName != null)
        {
            labelName.text = UIUtility.SetLabelTextPossible(labelName, AccountManager.Instance.Name, AccountManager.Instance.UID);
        }

        if(texProfile != null)
        {
            texProfile.mainTexture = AccountManager.Instance.ProfileTexture;
        }

        if(texFlag != null)
        {
            texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(AccountManager.Instance.CountryCode);
        }

        m_isFacebookProfileLoadComplete = true;
    }

    void UpdateMoney()
    {
        if( m_isUpdateMoney == false)
            return;

        UpdateCashNow();
        UpdateChipNow();
        UpdateTicketNow();
    }

    void UpdateLevel()
    {
        if(AccountManager.Instance.Level != m_lastLevel)
        {
            if(labelLevel != null)
            {
                labelLevel.text = AccountManager.Instance.Level.ToString();
            }

            m_lastLevel = AccountManager.Instance.Level;
        }

        if(m_lastExp != AccountManager.Instance.Exp)
        {
            if(spriteExp != null)
            {
                // For example, Exp 30 of MaxExp 120 fills a quarter of the bar, and Exp 150 of 120
                // is clamped to a full bar.
                spriteExp.fillAmount = Mathf.Clamp01((float)AccountManager.Instance.Exp / (float)AccountManager.Instance.MaxExp);
            }

            m_lastExp = AccountManager.Instance.Exp;
        }
    }

    void UpdateVSFriend()
    {
        if (panelMyInfoVSFriend != null)
        {
            // The opponent strip shows only in a friend game outside PlayWithFriendMenu with a
            // known opponent. IsPlaying is checked first so that Play, which loads the profile,
            // runs once rather than every frame.
            if (GameManager.Instance.IsWithFriendGame() && 
                GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.PlayWithFriendMenu &&
                PlayWithFriendManager.Instance.CurrentOpponentInfo != null)
            {
                if (panelMyInfoVSFriend.IsPlaying == false)
                {
                    panelMyInfoVSFriend.Play();
                }
            }
            else
            {
                if (panelMyInfoVSFriend.IsPlaying)
                {
                    panelMyInfoVSFriend.Stop();
                }
            }
        }
    }

    //----------------------------------------------
    // StartNumberAnim
    // -> summary : Number Up / Down Animation Setting
    //----------------------------------------------
    void StartNumberAnim(long start, long end, Animation AnimationObject, UILabel label, ref IEnumerator _IEnumerator)
    {
        if( AnimationObject != null )
        {
            // Rising or equal values play the up clip and falling ones play the down clip; for
            // example, 500 to 800 plays up. The idle clip is queued after it.
            AnimationObject.Play(start <= end ? upAnimationName : downAnimationName);
            AnimationObject.PlayQueued(idleAnimationName);
        }

        // Stopping the earlier count keeps two coroutines from writing to the same label; the new
        // enumerator goes back through ref into the caller's field.
        if(_IEnumerator != null)
        {
            StopCoroutine(_IEnumerator);
        }
        
        _IEnumerator = UIUtility.ChipLabelAnim(label, 0, chipAnimTime, start, end, true, null);
        StartCoroutine(_IEnumerator);
    }

    void SetLabel(long nValue, UILabel label)
    {
        if(label != null)
        {
            label.text = Localization.Get("Number", nValue);
        }
    }

    public void StartUpdateMoney()
    {
        m_isUpdateMoney = true;
    }

    public void StopUpdateMoney()
    {
        m_isUpdateMoney = false;
    }

    public void UpdateTicketNow()
    {
        // The count starts from the last drawn value, so m_last is moved only after the animation
        // has started.
        if(AccountManager.Instance.Ticket != m_lastTicket)
        {
            StartNumberAnim(m_lastTicket, AccountManager.Instance.Ticket, ticketAnimationObject, labelTicket, ref m_pIEnumeratorTicket);
            
            m_lastTicket = AccountManager.Instance.Ticket;
        }
    }

    public void UpdateCashNow()
    {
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
    // ShowTicket
    // -> summary : Ticket Box Show
    //----------------------------------------------
    public void ShowTicket(bool isActive)
    {
        // Set Cash
        if( btnCash != null && btnCash.activeSelf == isActive )
        {
            // True hides cash and shows ticket, and false does the reverse; SetActive is called
            // only where the state actually differs.
            btnCash.SetActive(!isActive);
        }

        // Set Ticket
        if( btnTicket != null && btnTicket.activeSelf != isActive )
        {
            btnTicket.SetActive(isActive);
        }
    }

    //----------------------------------------------
    // OnClickFunction
    //----------------------------------------------
    void OnClickFunction(GameObject go)
    {
        // A sender that matches no button falls through every branch and does nothing.
        if( go == btnCash )
        {
            ShopUI.Instance.OpenCashShop();
        }
        else if( go == btnChip )
        {
            ShopUI.Instance.OpenChipShop();
        }
        else if (go == btnTicket)
        {
            ShopUI.Instance.OpenTicketShop();
        }
        else if (go == btnProfile)
        {
            PopupUI.Instance.OpenMyProfilePopup();
        }
    }
}

public class PanelMyInfoVSFriend : MonoBehaviourObject
{
    public UITexture texProfile;
    public UILabel labelName;

    public void Play()
    {
        // Without opponent info, Play returns early and the strip is not activated.
        var info = PlayWithFriendManager.Instance.CurrentOpponentInfo;
        if (info == null)
            return;

        LoadProfile(info);

        this.SetActive(true);
    }

    public void Stop()
    {
        this.SetActive(false);
    }

    void LoadProfile(PlayWithFriendManager.OpponentInfo info)
    {
        // Facebook opponents get their portrait later through the callback; other opponents get
        // the default texture at once.
        if (info.isFacebookLogin)
        {
            FacebookManager.Instance.GetUserProfileTexture(info.facebookId, GetUserProfileTextureCallback);
        }
        else
        { 
            // Default image 
            texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
        }

        var name = UIUtility.SetLabelTextPossible(labelName, info.name, info.uid);

        UIUtility.SetUserName(labelName, name);
    }

    private void GetUserProfileTextureCallback(bool success, Texture2D texture)
    {
        // A failed fetch leaves the current portrait in place.
        if (success && texProfile != null)
        {
            texProfile.mainTexture = texture;
        }
    }

    public bool IsPlaying
    {
        // UpdateVSFriend reads this so that it calls Play or Stop only on a change.
        get { return this._activeSelf; }
    }
}
