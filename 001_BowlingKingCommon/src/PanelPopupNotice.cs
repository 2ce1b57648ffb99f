/*
 * Notice popup with two modes, chosen by whichever SetTexture overload was called last. In Notice
 * mode the Go button hands the stored NoticeMove to PhaseMainmenu and closes, unless the move is
 * Invalid; in CrossPromotion mode it opens the promotion URL. When the app regains focus and the
 * promoted package is installed, BKNetwork.NotifyADReward is called. The pay-reward notification
 * handled while the popup is enabled saves the package locally and closes the popup.
 */
using UnityEngine;
using static CommonDefine;

public class PanelPopupNotice : UIPopupPanel
{
    public GameObject btnGo;
    public UITexture texNotice;

    /// <summary>
    /// Defaults to Notice, the first member, until a SetTexture overload sets it.
    /// </summary>
    private eType m_type;
    private NoticeMove m_noticeMove;
    private string m_goUrl;
    private string m_packageName;
    private RewardType m_rewardType;

    private enum eType
    {
        Notice,
        CrossPromotion,
    }

    private static bool m_bIsPopup = false;

    public static bool IsPopup
    {
        get
        {
            return m_bIsPopup;
        }
    }

    void Awake()
    {
        UIEventListener.Get(btnGo).onClick = OnClickFunction;
    }

    void OnEnable()
    {
        m_bIsPopup = true;
        // Registered here and removed in OnDisable, so the reward notification only reaches an
        // enabled popup.
        BKNetwork.Instance.AddNotifyPayReward(NotifyPayReward);
    }

    void OnDisable()
    {
        m_bIsPopup = false;
        BKNetwork.Instance.DeleteNotifyPayReward(NotifyPayReward);
    }

    void OnApplicationFocus(bool focusStatus)
    {
        // Runs on each regain of focus while the popup is in CrossPromotion mode and the package
        // is installed.
        if (focusStatus && m_type == eType.CrossPromotion  && AppUtility.IsAppInstalled(m_packageName))
            BKNetwork.Instance.NotifyADReward((int)m_rewardType, "PopupNotice");
    }

    public void SetTexture(Texture tex, NoticeMove noticeMove)
    {
        m_type = eType.Notice;
        texNotice.mainTexture = tex;
        m_noticeMove = noticeMove;
    }

    public void SetTexture(Texture tex, string goUrl, string packageName, RewardType rewardType)
    {
        m_type = eType.CrossPromotion;
        texNotice.mainTexture = tex;
        m_goUrl = goUrl;
        m_packageName = packageName;
        m_rewardType = rewardType;
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnGo)
        {
            switch (m_type)
            {
                case eType.Notice:
                    // An Invalid move leaves the popup open and does nothing.
                    if (m_noticeMove != NoticeMove.Invalid)
                    {
                        PhaseMainmenu.SetNoticeMove(m_noticeMove);
                        Out();
                    }
                    break;
                case eType.CrossPromotion:
                    Application.OpenURL(m_goUrl);
                    break;
            }
        }
    }

    private void NotifyPayReward(RewardType rewardType, RewardCostType rewardCostType, int itemId, int count)
    {
        // Whatever reward arrives, the promoted package name is saved and the popup closes.
        CrossPromotionManager.Instance.SaveLocalCPInfo(m_packageName);
        Out();
    }
}
