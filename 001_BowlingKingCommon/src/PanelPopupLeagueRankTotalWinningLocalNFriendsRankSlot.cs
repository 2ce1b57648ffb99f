/*
 * One row of the ranking list. Play fills the rank number, medal, flag, tier sprite, name and
 * score from a ranking entry, and marks whether the entry is the local player. Clicking the row
 * opens the shared friend profile popup for that entry. The profile picture is requested only
 * once, the first time the row becomes visible after Play.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelPopupLeagueRankTotalWinningLocalNFriendsRankSlot : MonoBehaviour
{
    public UILabel labelRankNumber;
    public UITexture texFlag;
    public UISprite spriteTier;
    public UITexture texPicture;
    public UILabel labelName;
    public UILabel labelTotalWinning;
    public GameObject btnSlot;
    public GameObject goMe;
    public GameObject goOther;
    public GameObject goGold;
    public GameObject goSilver;
    public GameObject goBronze;

    private bool m_isCallLoadPicture;
    private CRankingUserData m_info;
    private PanelPopupRankFriendProfile m_panelProfile;

    public void Play(CRankingUserData info, bool isInList, PanelPopupRankFriendProfile panelProfile)
    {
        m_isCallLoadPicture = false;

        m_info = info;
        m_panelProfile = panelProfile;

        // For listed rows, rank 0 shows a dash, ranks 1 to 3 hide the number because the medal
        // objects stand in for it, and higher ranks show the number; out-of-list rows only set the
        // text to a dash.
        if (isInList)
        {
            if (m_info.Ranking == 0)
            {
                labelRankNumber.gameObject.SetActive(true);
                labelRankNumber.text = "-";
            }
            else if (m_info.Ranking <= 3)
            {
                labelRankNumber.gameObject.SetActive(false);
            }
            else
            {
                labelRankNumber.gameObject.SetActive(true);
                labelRankNumber.text = m_info.Ranking.ToString();
            }
        }
        else
        {
            labelRankNumber.text = "-";
        }

        texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(info.CountryCode);
        spriteTier.spriteName = RankManager.Instance.GetTierSpriteName(info.Tier);
        spriteTier.gameObject.SetActive(false);

        labelName.text = UIUtility.SetLabelTextPossible(labelName, info.Nick, CommonDefine.PIDToUID(info.UserPID));
        labelTotalWinning.text = CommonDefine.NumberToString(info.Score, true);

        goMe.SetActive(info.UserPID == AccountManager.Instance.PID);
        goOther.SetActive(info.UserPID != AccountManager.Instance.PID);

        goGold.SetActive(info.Ranking == 1);
        goSilver.SetActive(info.Ranking == 2);
        goBronze.SetActive(info.Ranking == 3);

        if (isInList)
        {
            // A four-digit zero-padded rank, e.g. rank 7 becomes 0007, so the grid's name sort
            // keeps rows in rank order; out-of-list rows use 9999 to sort last.
            gameObject.name = string.Format("{0:0000}", info.Ranking);
        }
        else
        {
            gameObject.name = "9999";
        }
    }

    private void Awake()
    {
        UIEventListener.Get(btnSlot).onClick = OnClickFunction;
    }

    private void OnClickFunction(GameObject go)
    {
        if (go == btnSlot)
        {
            m_panelProfile.SetData(m_info);
            UIPopupPanelManager.PlayPopup(m_panelProfile);
        }
    }

    private void OnBecameVisible()
    {
        if (m_isCallLoadPicture)
        {
            return;
        }

        // The flag is set before the Facebook id check, so a row without an id doesn't try again
        // on later visibility events; Play clears the flag when the row is reused.
        m_isCallLoadPicture = true;

        if (string.IsNullOrEmpty(m_info.FacebookUID))
        {
            return;
        }

        FacebookManager.Instance.GetUserProfileTexture(m_info.FacebookUID, OnUserProfileTextureDelegate);
    }

    private void OnUserProfileTextureDelegate(bool success, Texture2D texture)
    {
        // The texPicture check covers a callback that arrives after the row's texture object is
        // gone, for example after the list was cleared.
        if (success && texPicture != null)
        {
            texPicture.mainTexture = texture;
        }
    }
}
