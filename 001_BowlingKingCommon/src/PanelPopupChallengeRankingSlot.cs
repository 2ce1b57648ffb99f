/*
 * Displays one player's ranking row: name, level, rank medal or number, clear time, and score or
 * stage text. It also loads a Facebook profile picture on demand. Play fills the row and resets
 * the picture flag. OnEnable then starts at most one picture load per Play, unless the row is the
 * player's own, which uses the account's texture.
 */
using UnityEngine;

public class PanelPopupChallengeRankingSlot : MonoBehaviour {

    public UILabel labelStage;
    public UILabel labelLevel;
    public UILabel labelClearTime;
    public UITexture texPicture;

    public UILabel labelRankNumber;

    public UILabel labelName;

    public UISprite SpriteMedal;

    /// <summary>
    /// Set once a picture is loaded or requested, so later OnEnable calls do nothing until Play
    /// resets it.
    /// </summary>
    bool m_isCallLoadPicture;

    BKNetworkFrameworkCS.CRankingUserData m_info;

    PanelSingleRankFriendProfile m_panelProfile;

    void Awake()
    {
    }
	
	/// <summary>
	/// The ranking popup calls Play on an inactive clone before activating it, so m_info is already
	/// set when this runs. Rows without a Facebook ID keep their current picture.
	/// </summary>
	void OnEnable()
    {
        if (m_isCallLoadPicture)
            return;

        m_isCallLoadPicture = true;

        if (m_info != null)
        {
            if (string.IsNullOrEmpty(m_info.FacebookUID))
                return;

            FacebookManager.Instance.GetUserProfileTexture(m_info.FacebookUID, OnUserProfileTextureDelegate);
        }
    }

    public void Play(BKNetworkFrameworkCS.CRankingUserData info, bool bScoreRank)
    {
        m_isCallLoadPicture = false;
        if (info != null)
        {
            // The player's own row uses the account's profile texture directly and marks the
            // picture as loaded so no Facebook request is made.
            if(info.UserPID == AccountManager.Instance.PID)
            {
                m_isCallLoadPicture = true;
                texPicture.mainTexture = AccountManager.Instance.ProfileTexture;
            }

            labelName.transform.gameObject.SetActive(true);
            labelLevel.transform.gameObject.SetActive(true);
            labelClearTime.transform.gameObject.SetActive(true);

            m_info = info;

            labelName.text = UIUtility.SetLabelTextPossible(labelName, info.Nick, info.UserUID);

            // 랭킹메달
            if (info.Ranking == 1)
            {
                labelRankNumber.gameObject.SetActive(false);
                SpriteMedal.gameObject.SetActive(true);
                SpriteMedal.spriteName = "MedalGold";
            }
            else if (info.Ranking == 2)
            {
                labelRankNumber.gameObject.SetActive(false);
                SpriteMedal.gameObject.SetActive(true);
                SpriteMedal.spriteName = "MedalSilver";
            }
            else if (info.Ranking == 3)
            {
                labelRankNumber.gameObject.SetActive(false);
                SpriteMedal.gameObject.SetActive(true);
                SpriteMedal.spriteName = "MedalBronze";
            }
            else
            {
                SpriteMedal.gameObject.SetActive(false);
                labelRankNumber.gameObject.SetActive(true);
                // Ranks 1 to 3 show medals. Ranks of 0 or below show "-", and any higher rank
                // shows its number.
                if (0 >= info.Ranking)
                {
                    labelRankNumber.text = "-";
                }
                else
                {
                    labelRankNumber.text = info.Ranking.ToString();
                }
            }

            // DateTime.MinValue means no clear time, so the label is blanked. Otherwise it shows a
            // time such as "03/05 14:07:09".
            if (System.DateTime.MinValue == info.ClearTime)
            {
                labelClearTime.text = string.Empty;
            }
            else
            {
                labelClearTime.text = string.Format("{0:MM/dd HH:mm:ss}", info.ClearTime);
            }

            labelLevel.text = info.Level.ToString();

            // A score of 0 or below blanks the label in both modes. Score rankings show the
            // number, and clear rankings show the value through the stage-clear text.
            if (bScoreRank)
            {
                if (info.Score <= 0)
                {
                    labelStage.text = string.Empty;
                }
                else
                {
                    labelStage.text = Localization.Get("Number", info.Score);
                }
            }
            else
            {
                if (info.Score <= 0)
                {
                    labelStage.text = string.Empty;
                }
                else
                {
                    labelStage.text = Localization.Get("PanelPopupChallengeRankingSlot_StageClear", info.Score);
                }
            }


        }
    }

    void OnUserProfileTextureDelegate(bool success, Texture2D texture)
    {
        // UnityEngine.Object equality also treats a destroyed label as null, so a reply arriving
        // after the row is gone is ignored.
        if (success && texPicture != null)
        {
            texPicture.mainTexture = texture;
        }
    }
}
