/*
 * Shows one shared popup panel for many failure, confirmation and notice cases by reusing a single
 * set of content objects and buttons. Each public Open method first stores up to three callbacks.
 * It then calls SetVisibleObj to show the content object for its PopupFailTypes value, fills any
 * labels, calls SetButton to pick a button layout, and finally hands the panel to
 * UIPopupPanelManager.PlayPopup. Awake wires every button to OnClickFunction, which routes the
 * click to Ok, Cancel or ButtonToDo. Ok and Cancel run their stored callback and then close
 * through Out, while ButtonToDo leaves the panel open. The Escape key is routed to Cancel, and
 * m_CurFailType holds the shown type until the panel is disabled.
 */
using UnityEngine;
using System;

/// <summary>
/// Out, used to close, and the OnUpdate hook come from UIPopupPanel. A caller picks a case by
/// calling one Open method; calling a second Open while the panel is shown overwrites the first
/// one's callbacks, content and buttons.
/// </summary>
public class PanelPopupFail : UIPopupPanel
{
    /// <summary>
    /// Each value except None has its own case in SetVisibleObj that turns on one content object.
    /// None is the resting value set in OnDisable and matches no case.
    /// </summary>
    public enum PopupFailTypes
    {
        NoJackpot = 0,              // == == == Ok_Center
        ServerMaintenance,          // == == == Ok + Facebook_Right
        NoNetwork,                  // == == == Retry + PlayOffline
        MaxInvite,                  // == == == Ok_Center
        EndTimeChar,                // == == == Ok_Center
        FullStamina,                // == == == Ok_Center
        Disconnect,                 // == == == Ok_Center
        PurchaseError,              // == == == Ok_Center
        AddFriendRequest,           // == == == Ok_Center
        MenuOffLine,                // == == == Ok_Center
        Guest,                      // == == == Yes + No
        MenuTournament,             // == == == Ok_Center
        AcceptFriendRequest,        // == == == Decline + Accept
        FriendBusy,                 // == == == Retry + Cancel
        QuitGame,                   // == == == Yes + No
        PurchaseErrorGuide,         // == == == Ok_Center
        ServerMessage,              // == == == Ok_Center
        CheckAge,                   // == == == Ok_Center    
        Notice,                     // == == == Yes + No
        AlreadyHaveBall,            // == == == Yes + No     
        EnoughChips,                // == == == Ok_Center
        EnoughTickets,              // == == == Ok_Center
        PayMentLimit,               // == == == Ok_Center
        ConnectRetry,               // == == == Connect_Center
        RestorePurchaseError,       // == == == Ok_Center
        NonConsum,                  // == == == Yes + No
        RePurchaseTimeover,         // == == == Yes+ No

        None,
    }
    /// <summary>
    /// Passed to SetButton, which has one case for every value. Each case sets every button object
    /// on or off, so two layouts never show at once.
    /// </summary>
    public enum ButtonState
    {
        OK,                     // 가운대) Ok같은 웬만한 팝업창
        Continue,               // 가운데) Continue
        ContinueCancel,
        RetryCancel,            // Cancel Retry          
        RetryPlayOffline,       // RetryPlayOffline 재시도후 온라인 안되면 오프라인 플레이
        AcceptDecline,          // Accept Decline 추방당하기전의 친구 요청 수락창
        YesNo,                  // YesNo 질문팝업창
        OKFacebook,
        ConnectOK,              // ConnectOK 가운데)



        /// <summary>
        /// Shows only the close and QnA buttons; OpenBanNotice is the one Open method that selects
        /// it.
        /// </summary>
        Ban,
    }


    /// <summary>
    /// Button objects set in the inspector. OnClickFunction tells them apart by reference, so if
    /// two fields held the same object, the earlier test in its chain would win.
    /// </summary>
    public GameObject btnOkCenter;       // == == == Ok_Center
    public GameObject btnContinueCenter; // == == == Continue_Center
    public GameObject btnConnectCenter;       // == == == Connect_Center

    public GameObject btnCancel;        // == == == Retry + Cancel
    public GameObject btnContinue;      // == == == Continue + Cancel
    public GameObject btnRetry;         // == == == Retry + Cancel

    public GameObject btnPlayOffline;   // == == == Retry + PlayOffline
    public GameObject btnDecline;       // == == == Decline + Accept
    public GameObject btnAccept;        // == == == Decline + Accept
    public GameObject btnYes;           // == == == Yes + No
    public GameObject btnNo;            // == == == Yes + No
    public GameObject btnOkRight;       // == == == Ok + Facebook_Right
    public GameObject btnGoFacebookPage;// == == == Ok + Facebook_Right


    /// <summary>
    /// In the Ban layout, QnA goes to ButtonToDo and close goes to Cancel.
    /// </summary>
    public GameObject btnBanQnA;
    public GameObject btnBanClose;


    /// <summary>
    /// Content objects, one per PopupFailTypes value. SetVisibleObj calls SetActive on every one of
    /// them with no null check, so each must be assigned.
    /// </summary>
    public GameObject objDisconnected;
    public GameObject objNoNetwork;
    public GameObject objRestorePurchaseError;
    public GameObject objPurchaseError;
    public GameObject objServerMaintenance;
    public GameObject objAddFriendRequest;
    public GameObject objAcceptFriendRequest;
    public GameObject objFriendBusy;
    public GameObject objQuitGame;
    public GameObject objServerMessage;
    public GameObject objAlreadyHaveBall;
    public GameObject objEndTimeChar;
    public GameObject objFullStamina;
    public GameObject objOffLine;
    public GameObject objTournament;
    public GameObject objGuest;
    public GameObject objMaxInvite;
    public GameObject objCheckAge;
    public GameObject objNotice;
    public GameObject objPurchaseErrorGuide;
    public GameObject objNoJackpot;
    public GameObject objEnoughTickets;
    public GameObject objEnoughChips;
    public GameObject objPaymentLimit;
    public GameObject objConnenctRetry;
    public GameObject objNonConsum;
    public GameObject objRepurchaseTimeover;

    /// <summary>
    /// Filled by the Open methods that take text or names; unlike labelErrorState, none of these is
    /// checked for null before it is written.
    /// </summary>
    public UILabel labelServerMaintenance;
    public UILabel labelAddFriendRequest;
    public UILabel labelAcceptFriendRequestTitle;
    public UILabel labelAcceptFriendRequestDescription;
    public UILabel labelServerMessageTitle;
    public UILabel labelServerMessageMessage;
    public UILabel labelFriendBusy;
    public UILabel labelAlreadyHaveBall;
    public UILabel labelCheckAge;
    public UILabel labelNoticeTitle;
    public UILabel labelNoticeMsg;
   

    /// <summary>
    /// Optional label, written only in the NoNetwork case of SetVisibleObj and only when assigned.
    /// </summary>
    public UILabel labelErrorState;

    /// <summary>
    /// Callback shape for every button action: no arguments and no result.
    /// </summary>
    public delegate void VoidDelegate();

    /// <summary>
    /// Run by Ok. The centered OK, Continue and Connect buttons, and the Continue, Retry, Accept,
    /// Yes and right-hand OK buttons, all lead there.
    /// </summary>
    VoidDelegate m_ok = null;
    /// <summary>
    /// Run by Cancel. The Cancel, PlayOffline, Decline, No and ban close buttons lead there, and so
    /// does the Escape key.
    /// </summary>
    VoidDelegate m_cancel = null;
    /// <summary>
    /// Run by ButtonToDo from the page and QnA buttons. Unlike the other two callbacks it does not
    /// close the panel, so it can fire more than once while the popup is open.
    /// </summary>
    VoidDelegate m_buttonToDo = null;


    /// <summary>
    /// Type last passed to SetVisibleObj. Only OpenPurchaseErrorGuide reads it, and OnDisable
    /// resets it to None.
    /// </summary>
    PopupFailTypes m_CurFailType = PopupFailTypes.None;

    /// <summary>
    /// Sends every button to the single OnClickFunction dispatcher. Assigning onClick with =
    /// replaces any handler already on that listener instead of adding a second one.
    /// </summary>
    void Awake()
    {
        UIEventListener.Get(btnOkCenter).onClick = OnClickFunction;
        UIEventListener.Get(btnContinueCenter).onClick = OnClickFunction;
        UIEventListener.Get(btnConnectCenter).onClick = OnClickFunction;

        UIEventListener.Get(btnCancel).onClick = OnClickFunction;
        UIEventListener.Get(btnContinue).onClick = OnClickFunction;

        UIEventListener.Get(btnRetry).onClick = OnClickFunction;
        UIEventListener.Get(btnPlayOffline).onClick = OnClickFunction;

        UIEventListener.Get(btnDecline).onClick = OnClickFunction;
        UIEventListener.Get(btnAccept).onClick = OnClickFunction;

        UIEventListener.Get(btnYes).onClick = OnClickFunction;
        UIEventListener.Get(btnNo).onClick = OnClickFunction;

        UIEventListener.Get(btnOkRight).onClick = OnClickFunction;
        UIEventListener.Get(btnGoFacebookPage).onClick = OnClickFunction;
        UIEventListener.Get(btnBanClose).onClick = OnClickFunction;
        UIEventListener.Get(btnBanQnA).onClick = OnClickFunction;
    }

    /// <summary>
    /// Escape acts as Cancel in every layout. In popups whose Open method left m_cancel null, such
    /// as OpenQuitGame, it just closes without running m_ok; in the Ban layout it runs the close
    /// callback.
    /// </summary>
    protected override void OnUpdate()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Cancel();
        }
    }

    /// <summary>
    /// Unity calls this when the panel is disabled. Going back to None lets the guard in
    /// OpenPurchaseErrorGuide show the guide again on a later call.
    /// </summary>
    private void OnDisable()
    {
        m_CurFailType = PopupFailTypes.None;
    }

    /// <summary>
    /// Records the type first, then hides every content object before showing the matching one, so
    /// moving from one case to another never leaves two visible. Example: OpenQuitGame after
    /// OpenGuest turns objGuest off in the reset list and objQuitGame on in the switch.
    /// </summary>
    private void SetVisibleObj(PopupFailTypes fail_type)
    {
        m_CurFailType = fail_type;
        objDisconnected.SetActive(false);
        objNoNetwork.SetActive(false);
        objPurchaseError.SetActive(false);
        objServerMaintenance.SetActive(false);
        objAddFriendRequest.SetActive(false);
        objAcceptFriendRequest.SetActive(false);
        objFriendBusy.SetActive(false);
        objQuitGame.SetActive(false);
        objServerMessage.SetActive(false);
        objAlreadyHaveBall.SetActive(false);
        objEndTimeChar.SetActive(false);
        objFullStamina.SetActive(false);
        objOffLine.SetActive(false);
        objTournament.SetActive(false);
        objGuest.SetActive(false);
        objMaxInvite.SetActive(false);
        objCheckAge.SetActive(false);
        objNotice.SetActive(false);
        objPurchaseErrorGuide.SetActive(false);
        objEnoughChips.SetActive(false);
        objEnoughTickets.SetActive(false);
        objNoJackpot.SetActive(false);
        objPaymentLimit.SetActive(false);
        objConnenctRetry.SetActive(false);
        objRestorePurchaseError.SetActive(false);
        objNonConsum.SetActive(false);
        objRepurchaseTimeover.SetActive(false);

        // No case matches None, so passing None would leave every content object hidden.
        switch (fail_type)
        {
            case PopupFailTypes.NoJackpot:
                objNoJackpot.SetActive(true);
                break;

            case PopupFailTypes.ServerMaintenance:
                objServerMaintenance.SetActive(true);
                break;

            case PopupFailTypes.NoNetwork:
                objNoNetwork.SetActive(true);
                // The error text is read from ErrorManager each time this case runs, so a reopened
                // NoNetwork popup shows the current string rather than the earlier one.
                if(labelErrorState != null)
                {
                    labelErrorState.text = ErrorManager.Instance.GetErrorString();
                }                
                break;

            case PopupFailTypes.MaxInvite:
                objMaxInvite.SetActive(true);
                break;

            case PopupFailTypes.EndTimeChar:
                objEndTimeChar.SetActive(true);
                break;

            case PopupFailTypes.FullStamina:
                objFullStamina.SetActive(true);
                break;

            case PopupFailTypes.Disconnect:
                objDisconnected.SetActive(true);
                break;

            case PopupFailTypes.PurchaseError:
                objPurchaseError.SetActive(true);
                break;

            case PopupFailTypes.AddFriendRequest:
                objAddFriendRequest.SetActive(true);
                break;

            case PopupFailTypes.MenuOffLine:
                objOffLine.SetActive(true);
                break;

            case PopupFailTypes.Guest:
                objGuest.SetActive(true);
                break;

            case PopupFailTypes.MenuTournament:
                objTournament.SetActive(true);
                break;

            case PopupFailTypes.AcceptFriendRequest:
                objAcceptFriendRequest.SetActive(true);
                break;

            case PopupFailTypes.FriendBusy:
                objFriendBusy.SetActive(true);
                break;

            case PopupFailTypes.QuitGame:
                objQuitGame.SetActive(true);
                break;

            case PopupFailTypes.PurchaseErrorGuide:
                objPurchaseErrorGuide.SetActive(true);
                break;

            case PopupFailTypes.ServerMessage:
                objServerMessage.SetActive(true);
                break;

            case PopupFailTypes.CheckAge:
                objCheckAge.SetActive(true);
                break;

            case PopupFailTypes.Notice:
                objNotice.SetActive(true);
                break;

            case PopupFailTypes.AlreadyHaveBall:
                objAlreadyHaveBall.SetActive(true);
                break;

            case PopupFailTypes.EnoughChips:
                objEnoughChips.SetActive(true);
                break;

            case PopupFailTypes.EnoughTickets:
                objEnoughTickets.SetActive(true);
                break;
            case PopupFailTypes.PayMentLimit:
                objPaymentLimit.SetActive(true);
                break;
            case PopupFailTypes.ConnectRetry:
                objConnenctRetry.SetActive(true);
                break;
            case PopupFailTypes.RestorePurchaseError:
                objRestorePurchaseError.SetActive(true);
                break;
            case PopupFailTypes.NonConsum:
                objNonConsum.SetActive(true);
                break;
            case PopupFailTypes.RePurchaseTimeover:
                objRepurchaseTimeover.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// No callbacks are stored, so the OK button and Escape both only close the popup.
    /// </summary>
    public void OpenPaymentLimit()
    {
        // Clearing all three callbacks keeps a callback left over from an earlier popup on this
        // shared panel from firing here.
        m_ok = null;
        m_cancel = null;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.PayMentLimit);
        SetButton(ButtonState.OK);

        // PlayPopup comes last, after content, labels and buttons are set; every Open method keeps
        // this order.
        UIPopupPanelManager.PlayPopup(this);
    }
    /// <summary>
    /// okDelegate runs only from the OK button. Escape closes without it because m_cancel is null.
    /// </summary>
    public void OpenNoJackpot(VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.NoJackpot);
        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Shows the maintenance text with an OK button and a page button. The page button runs
    /// OpenFacebookPage and leaves the popup open; the right-hand OK runs okDelegate and closes,
    /// and Escape closes without running any callback.
    /// </summary>
    public void OpenServerMaintenance(string message, int startUtcTime, int endUtcTime, VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = OpenFacebookPage;

        SetVisibleObj(PopupFailTypes.ServerMaintenance);

        // Both integer times are turned into DateTime values by BraveRix.TimeUtility.ToDateTime
        // and converted to the device's local time. They are then passed, after message, as format
        // arguments of the localized text.
        DateTime startTime = BraveRix.TimeUtility.ToDateTime(startUtcTime).ToLocalTime();
        DateTime endTime = BraveRix.TimeUtility.ToDateTime(endUtcTime).ToLocalTime();
        labelServerMaintenance.text = Localization.Get("PopupFail_ServerMaintenace", message, startTime, endTime);

        SetButton(ButtonState.OKFacebook);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Retry is stored as m_ok and PlayOffline as m_cancel, so pressing Escape counts as choosing
    /// to play offline.
    /// </summary>
    public void OpenNoNetwork(VoidDelegate retryDelegate, VoidDelegate PlayOffLine)
    {
        m_ok = retryDelegate;
        m_cancel = PlayOffLine;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.NoNetwork);
        SetButton(ButtonState.RetryPlayOffline);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Same no-callback pattern as OpenPaymentLimit: OK and Escape only close.
    /// </summary>
    public void OpenMaxInvite()
    {
        m_ok = null;
        m_cancel = null;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.MaxInvite);
        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    public void OpenEndTimeChar()
    {
        m_ok = null;
        m_cancel = null;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.EndTimeChar);
        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }


    public void OpenFullStamina()
    {
        m_ok = null;
        m_cancel = null;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.FullStamina);
        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// okDelegate runs only when OK is pressed; Escape closes the popup without it.
    /// </summary>
    public void OpenDisconnect(VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.Disconnect);
        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    public void OpenRestorePurchaseError()
    {
        m_ok = null;
        m_cancel = null;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.RestorePurchaseError);
        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// continueDelegate is stored as m_ok and reached through the centered OK button, because this
    /// method selects the OK layout.
    /// </summary>
    public void OpenPurchaseError(VoidDelegate continueDelegate)
    {
        m_ok = continueDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.PurchaseError);
        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// pid goes through CommonDefine.PIDToUID and is passed with name and the label to
    /// UIUtility.SetLabelTextPossible. That call's result becomes the argument of the localized
    /// message.
    /// </summary>
    public void OpenAddFriendRequest(string name, int pid, VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.AddFriendRequest);
        labelAddFriendRequest.text = Localization.Get("PopupFail_AddFriendRequest", UIUtility.SetLabelTextPossible(labelAddFriendRequest , name, CommonDefine.PIDToUID(pid)));
        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    public void OpenMenuOffLine()
    {
        m_ok = null;
        m_cancel = null;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.MenuOffLine);
        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Yes runs acceptDelegate. No and Escape only close, since m_cancel is null.
    /// </summary>
    public void OpenGuest(VoidDelegate acceptDelegate)
    {
        m_ok = acceptDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.Guest);
        SetButton(ButtonState.YesNo);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Same Yes/No pattern as OpenGuest: only Yes runs a callback.
    /// </summary>
    public void OpenRePurchaseTimeOver(VoidDelegate acceptDelegate)
    {
        m_ok = acceptDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.RePurchaseTimeover);
        SetButton(ButtonState.YesNo);

        UIPopupPanelManager.PlayPopup(this);
    }

    public void OpenMenuTournament()
    {
        m_ok = null;
        m_cancel = null;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.MenuTournament);
        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Accept runs acceptDelegate; Decline and Escape both run declineDelegate. username is the
    /// argument of both the title and the description keys.
    /// </summary>
    public void OpenAcceptFriendRequest(string username, VoidDelegate acceptDelegate, VoidDelegate declineDelegate)
    {
        m_ok = acceptDelegate;
        m_cancel = declineDelegate;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.AcceptFriendRequest);
        labelAcceptFriendRequestTitle.text = Localization.Get("PopupFail_AcceptFriendTitle", username);
        labelAcceptFriendRequestDescription.text = Localization.Get("PopupFail_AcceptFriendDescription", username);
        SetButton(ButtonState.AcceptDecline);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// With the default RetryCancel layout both callbacks are kept. Any other layout drops
    /// cancelDelegate. Example: passing ButtonState.OK shows the centered OK, which runs
    /// retryDelegate, while Escape runs nothing before closing.
    /// </summary>
    public void OpenFriendBusy(int errorCode, VoidDelegate retryDelegate, VoidDelegate cancelDelegate , ButtonState btnState = ButtonState.RetryCancel)
    {
        if (btnState == ButtonState.RetryCancel)
        {
            m_ok = retryDelegate;
            m_cancel = cancelDelegate;
        }
        else
        {
            m_ok = retryDelegate;
            m_cancel = null;
        }
       
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.FriendBusy);
        // The message is chosen from errorCode by GetFriendBusyText.
        labelFriendBusy.text = GetFriendBusyText(errorCode);
        SetButton(btnState);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Yes runs okDelegate; No and Escape close without a callback.
    /// </summary>
    public void OpenQuitGame(VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.QuitGame);
        SetButton(ButtonState.YesNo);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Does nothing while the guide is already the current type. Repeated calls before the panel is
    /// disabled therefore neither replace continueDelegate nor replay the popup. Example: two calls
    /// in a row keep the first call's delegate, and only that one runs on OK.
    /// </summary>
    public void OpenPurchaseErrorGuide(VoidDelegate continueDelegate)
    {
        if (m_CurFailType != PopupFailTypes.PurchaseErrorGuide)
        {
            m_ok = continueDelegate;
            m_cancel = null;

            m_buttonToDo = null;

            SetVisibleObj(PopupFailTypes.PurchaseErrorGuide);
            SetButton(ButtonState.OK);

            UIPopupPanelManager.PlayPopup(this);
        }
    }

    /// <summary>
    /// title and message are written to the labels exactly as given, with no localization lookup.
    /// </summary>
    public void OpenServerMessage(string title, string message, VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.ServerMessage);

        labelServerMessageTitle.text = title;
        labelServerMessageMessage.text = message;

        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// message is shown as given; OK runs okDelegate and Escape only closes.
    /// </summary>
    public void OpenCheckAge(string message, VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.CheckAge);
        labelCheckAge.text = message;
        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Reuses the Notice content with the Ban layout. m_ok stays null, QnA runs QnaDelegate and
    /// keeps the popup open, and both the close button and Escape run cancelDelegate and then
    /// close.
    /// </summary>
    public void OpenBanNotice(string msg, VoidDelegate QnaDelegate, VoidDelegate cancelDelegate)
    {
        m_ok = null;
        m_cancel = cancelDelegate;
        m_buttonToDo = QnaDelegate;

        SetVisibleObj(PopupFailTypes.Notice);
        
        // Builds two lines: the localized ban title, then msg passed as the argument of the
        // localized color key. The notice title label gets its own fixed localized text.
        string noticeMsg = Localization.Get("Popup_BanTitle") + "\n" + Localization.Get("Color_Red_Code", msg);
        labelNoticeTitle.text = Localization.Get("PanelPopupFail_Notice");
        labelNoticeMsg.text = noticeMsg;

        SetButton(ButtonState.Ban);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Uses the Yes/No layout only when both callbacks are given; otherwise the single OK button
    /// runs okDelegate, and Escape still runs cancelDelegate. Example: with okDelegate null and
    /// cancelDelegate set, OK just closes while Escape runs cancelDelegate.
    /// </summary>
    public void OpenNotice(string title, string message, VoidDelegate okDelegate, VoidDelegate cancelDelegate)
    {
        m_ok = okDelegate;
        m_cancel = cancelDelegate;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.Notice);

        labelNoticeTitle.text = title;
        labelNoticeMsg.text = message;
        if (okDelegate != null && cancelDelegate != null)
        {
            SetButton(ButtonState.YesNo);
        }
        else
        {
            SetButton(ButtonState.OK);
        }
        

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// The centered Connect button routes to Ok and runs okDelegate; Escape closes without it.
    /// </summary>
    public void OpenConnect(VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = null;


        SetVisibleObj(PopupFailTypes.ConnectRetry);
        SetButton(ButtonState.ConnectOK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Yes runs okDelegate; No and Escape run cancelDelegate. ballName is the argument of the
    /// localized description.
    /// </summary>
    public void OpenAlreadyHaveBall(VoidDelegate okDelegate, VoidDelegate cancelDelegate , string ballName)
    {
        m_ok = okDelegate;
        m_cancel = cancelDelegate;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.AlreadyHaveBall);
        labelAlreadyHaveBall.text = Localization.Get("PanelPopupMsgAlreadyHaveBall_Desc" , ballName);
        SetButton(ButtonState.YesNo);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// OK runs okDelegate; Escape closes without it.
    /// </summary>
    public void OpenEnoughChips(VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.EnoughChips);
        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    public void OpenEnoughTickets(VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.EnoughTickets);
        SetButton(ButtonState.OK);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Yes runs okDelegate; No and Escape only close.
    /// </summary>
    public void OpenNonConsum(VoidDelegate okDelegate)
    {
        m_ok = okDelegate;
        m_cancel = null;
        m_buttonToDo = null;

        SetVisibleObj(PopupFailTypes.NonConsum);
        SetButton(ButtonState.YesNo);

        UIPopupPanelManager.PlayPopup(this);
    }

    /// <summary>
    /// Each case sets every button object, turning on only that layout's buttons, so the result
    /// does not depend on which layout was shown before.
    /// </summary>
    void SetButton(ButtonState state)
    {
        switch (state)
        {
            case ButtonState.Ban:
                btnBanClose.SetActive(true);
                btnBanQnA.SetActive(true);
                btnOkCenter.SetActive(false);
                btnContinueCenter.SetActive(false);
                btnConnectCenter.SetActive(false);
                btnCancel.SetActive(false);
                btnContinue.SetActive(false);
                btnRetry.SetActive(false);
                btnPlayOffline.SetActive(false);
                btnDecline.SetActive(false);
                btnAccept.SetActive(false);
                btnYes.SetActive(false);
                btnNo.SetActive(false);
                btnOkRight.SetActive(false);
                btnGoFacebookPage.SetActive(false);
                break;
            case ButtonState.OK:
                btnBanClose.SetActive(false);
                btnBanQnA.SetActive(false);
                btnOkCenter.SetActive(true);
                btnContinueCenter.SetActive(false);
                btnConnectCenter.SetActive(false);
                btnCancel.SetActive(false);
                btnContinue.SetActive(false);
                btnRetry.SetActive(false);
                btnPlayOffline.SetActive(false);
                btnDecline.SetActive(false);
                btnAccept.SetActive(false);
                btnYes.SetActive(false);
                btnNo.SetActive(false);
                btnOkRight.SetActive(false);
                btnGoFacebookPage.SetActive(false);
                break;
            case ButtonState.Continue:
                btnBanClose.SetActive(false);
                btnBanQnA.SetActive(false);
                btnOkCenter.SetActive(false);
                btnContinueCenter.SetActive(true);
                btnConnectCenter.SetActive(false);
                btnCancel.SetActive(false);
                btnContinue.SetActive(false);
                btnRetry.SetActive(false);
                btnPlayOffline.SetActive(false);
                btnDecline.SetActive(false);
                btnAccept.SetActive(false);
                btnYes.SetActive(false);
                btnNo.SetActive(false);
                btnOkRight.SetActive(false);
                btnGoFacebookPage.SetActive(false);
                break;
            case ButtonState.ContinueCancel:
                btnBanClose.SetActive(false);
                btnBanQnA.SetActive(false);
                btnOkCenter.SetActive(false);
                btnContinueCenter.SetActive(false);
                btnConnectCenter.SetActive(false);
                btnCancel.SetActive(true);
                btnContinue.SetActive(true);
                btnRetry.SetActive(false);
                btnPlayOffline.SetActive(false);
                btnDecline.SetActive(false);
                btnAccept.SetActive(false);
                btnYes.SetActive(false);
                btnNo.SetActive(false);
                btnOkRight.SetActive(false);
                btnGoFacebookPage.SetActive(false);
                break;
            case ButtonState.RetryCancel:
                btnBanClose.SetActive(false);
                btnBanQnA.SetActive(false);
                btnOkCenter.SetActive(false);
                btnContinueCenter.SetActive(false);
                btnConnectCenter.SetActive(false);
                btnCancel.SetActive(true);
                btnContinue.SetActive(false);
                btnRetry.SetActive(true);
                btnPlayOffline.SetActive(false);
                btnDecline.SetActive(false);
                btnAccept.SetActive(false);
                btnYes.SetActive(false);
                btnNo.SetActive(false);
                btnOkRight.SetActive(false);
                btnGoFacebookPage.SetActive(false);
                break;
            case ButtonState.RetryPlayOffline:
                btnBanClose.SetActive(false);
                btnBanQnA.SetActive(false);
                btnOkCenter.SetActive(false);
                btnContinueCenter.SetActive(false);
                btnConnectCenter.SetActive(false);
                btnCancel.SetActive(false);
                btnContinue.SetActive(false);
                btnRetry.SetActive(true);
                btnPlayOffline.SetActive(true);
                btnDecline.SetActive(false);
                btnAccept.SetActive(false);
                btnYes.SetActive(false);
                btnNo.SetActive(false);
                btnOkRight.SetActive(false);
                btnGoFacebookPage.SetActive(false);
                break;
            case ButtonState.AcceptDecline:
                btnBanClose.SetActive(false);
                btnBanQnA.SetActive(false);
                btnOkCenter.SetActive(false);
                btnContinueCenter.SetActive(false);
                btnConnectCenter.SetActive(false);
                btnCancel.SetActive(false);
                btnContinue.SetActive(false);
                btnRetry.SetActive(false);
                btnPlayOffline.SetActive(false);
                btnDecline.SetActive(true);
                btnAccept.SetActive(true);
                btnYes.SetActive(false);
                btnNo.SetActive(false);
                btnOkRight.SetActive(false);
                btnGoFacebookPage.SetActive(false);
                break;
            case ButtonState.YesNo:
                btnBanClose.SetActive(false);
                btnBanQnA.SetActive(false);
                btnOkCenter.SetActive(false);
                btnContinueCenter.SetActive(false);
                btnConnectCenter.SetActive(false);
                btnCancel.SetActive(false);
                btnContinue.SetActive(false);
                btnRetry.SetActive(false);
                btnPlayOffline.SetActive(false);
                btnDecline.SetActive(false);
                btnAccept.SetActive(false);
                btnYes.SetActive(true);
                btnNo.SetActive(true);
                btnOkRight.SetActive(false);
                btnGoFacebookPage.SetActive(false);
                break;
            case ButtonState.OKFacebook:
                btnBanClose.SetActive(false);
                btnBanQnA.SetActive(false);
                btnOkCenter.SetActive(false);
                btnContinueCenter.SetActive(false);
                btnConnectCenter.SetActive(false);
                btnCancel.SetActive(false);
                btnContinue.SetActive(false);
                btnRetry.SetActive(false);
                btnPlayOffline.SetActive(false);
                btnDecline.SetActive(false);
                btnAccept.SetActive(false);
                btnYes.SetActive(false);
                btnNo.SetActive(false);
                btnOkRight.SetActive(true);
                btnGoFacebookPage.SetActive(true);
                break;
            case ButtonState.ConnectOK:
                btnBanClose.SetActive(false);
                btnBanQnA.SetActive(false);
                btnOkCenter.SetActive(false);
                btnContinueCenter.SetActive(false);
                btnConnectCenter.SetActive(true);
                btnCancel.SetActive(false);
                btnContinue.SetActive(false);
                btnRetry.SetActive(false);
                btnPlayOffline.SetActive(false);
                btnDecline.SetActive(false);
                btnAccept.SetActive(false);
                btnYes.SetActive(false);
                btnNo.SetActive(false);
                btnOkRight.SetActive(false);
                btnGoFacebookPage.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Casts the int code to COMMON_ERROR_CODE. A number that matches none of the listed members
    /// still casts and falls through to the default text.
    /// </summary>
    string GetFriendBusyText(int errorCode)
    {
        BowlingKingCommon.COMMON_ERROR_CODE error = (BowlingKingCommon.COMMON_ERROR_CODE)errorCode;
        string text = string.Empty;

        switch (error)
        {
            case BowlingKingCommon.COMMON_ERROR_CODE.ERROR_FRIEND_BLOCK_MY_ACCOUNT:
                text = Localization.Get("PopupFail_LabelSorry_GameMatchPlayer");
                break;
            case BowlingKingCommon.COMMON_ERROR_CODE.ERROR_FRIEND_BATTLE_LOW_CLIENT_VERSION:
            case BowlingKingCommon.COMMON_ERROR_CODE.ERROR_FRIEND_BATTLE_HIGH_CLIENT_VERSION:
            case BowlingKingCommon.COMMON_ERROR_CODE.ERROR_FRIEND_BATTLE_NOT_ALLOW_STAGE:
                // error.ToString() gives the member's name, which is used directly as the
                // localization key. Renaming one of these three members therefore changes the text
                // that is looked up.
                text = Localization.Get(error.ToString());
                break;
            default:
                text = Localization.Get("PopupFail_LabelSorry");
                break;
        }

        return text;
    }

    /// <summary>
    /// The stored callback runs before Out. Out still runs after the callback returns, even if that
    /// callback calls another Open method on this panel. A null m_ok just closes.
    /// </summary>
    void Ok()
    {
        if (m_ok != null)
        {
            m_ok();
        }

        Out();
    }

    /// <summary>
    /// Same order as Ok but with m_cancel. It is reached from Escape as well as from the
    /// cancel-type buttons.
    /// </summary>
    void Cancel()
    {
        if (m_cancel != null)
        {
            m_cancel();
        }

        Out();
    }

    /// <summary>
    /// Does not call Out, so the popup stays open after the page or QnA action.
    /// </summary>
    void ButtonToDo()
    {
        if(m_buttonToDo != null)
        {
            m_buttonToDo();
        }
    }

    /// <summary>
    /// Compares the clicked object against each button field in turn and ignores a click that
    /// matches none. Continue, retry, accept and yes count as Ok, while decline, no and
    /// play-offline count as Cancel. This is why each Open method stores its positive action in
    /// m_ok and its negative one in m_cancel.
    /// </summary>
    void OnClickFunction(GameObject go)
    {
        if (go == btnOkCenter)
        {
            Ok();
        }
        else if (go == btnContinueCenter)
        {
            Ok();
        }
        else if (go == btnConnectCenter)
        {
            Ok();
        }
        else if (go == btnCancel)
        {
            Cancel();
        }
        else if (go == btnContinue)
        {
            Ok();
        }
        else if (go == btnRetry)
        {
            Ok();
        }
        else if (go == btnPlayOffline)
        {
            Cancel();
        }
        else if (go == btnDecline)
        {
            Cancel();
        }
        else if (go == btnAccept)
        {
            Ok();
        }
        else if (go == btnYes)
        {
            Ok();
        }
        else if (go == btnNo)
        {
            Cancel();
        }
        else if (go == btnOkRight)
        {
            Ok();
        }
        else if (go == btnGoFacebookPage)
        {
            ButtonToDo();
        }
        else if (go == btnBanQnA)
        {
            ButtonToDo();
        }
        else if(go == btnBanClose)
        {
            Cancel();
        }
    }

    /// <summary>
    /// Set as m_buttonToDo by OpenServerMaintenance; opens a fixed address with
    /// Application.OpenURL.
    /// </summary>
    void OpenFacebookPage()
    {
        Application.OpenURL("http://www.facebook.com/YOUR_FACEBOOK_PAGE_ID");
    }
}
