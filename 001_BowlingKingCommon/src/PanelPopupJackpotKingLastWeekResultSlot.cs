/*
 * Row widgets for the two last-week Jackpot King popups. Each row shows one ranker's picture,
 * name, level and country flag, and the current variant also shows rank, best score and reward
 * prize. Both variants pick the picture the same way: the local player's own profile texture
 * first, then the Facebook picture fetched asynchronously, then the default texture. A failed
 * fetch also falls back to the default texture.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelPopupJackpotKingLastWeekResultSlotOld : MonoBehaviour
{
	public UILabel labelLevel = null;
	public UITexture texPicture = null;
	public UILabel labelName = null;
	public UITexture texFlag = null;
    
	// Use this for initialization
	void Awake () 
    {
	}

    void OnEnable()
    {
    }

    public void Play(BKNetworkFrameworkCS.CJackpotKingEntityBaseInfo info)
	{
        // texPicture and texFlag are optional and checked for null, while labelName and labelLevel
        // must be assigned.
        if (null != texPicture)
        {
            // Checking the PID first means the player's own row uses the texture already held by
            // AccountManager instead of making a Facebook request.
            if (AccountManager.Instance.PID == info.i32PID)
            {
                texPicture.mainTexture = AccountManager.Instance.ProfileTexture;
            }
            else if (!string.IsNullOrEmpty(info.strFacebookUID))
            {
                FacebookManager.Instance.GetUserProfileTexture(info.strFacebookUID, OnUserProfileTextureDelegate);
            }
            else
            {
                texPicture.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
            }
        }

		labelName.text = info.strName;
		labelLevel.text = info.i16Level.ToString();
        if (null != texFlag)
            texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(info.strCountryCode);
	}

    /// <summary>
    /// Runs after the request finishes, so texPicture is checked again; on failure the default
    /// texture replaces whatever the row showed.
    /// </summary>
    void OnUserProfileTextureDelegate(bool success, Texture2D texture)
    {
        if (success && texPicture != null)
        {
            texPicture.mainTexture = texture;
        }
        else if (texPicture != null)
        {
            texPicture.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
        }
    }
}

public class PanelPopupJackpotKingLastWeekResultSlot : MonoBehaviour
{
    public UILabel labelRank = null;
    public UILabel labelLevel = null;
    public UITexture texPicture = null;
    public UILabel labelName = null;
    public UITexture texFlag = null;
    public UILabel labelPoint = null;
    public UILabel labelReward = null;

    // Use this for initialization
    void Awake()
    {
    }

    void OnEnable()
    {
    }

    public void Play(BKNetworkFrameworkCS.CJackpotKingTopRankerHistory info)
    {
        // A null entry leaves the row as the prefab shows it; a null cTopRanker still lets reward,
        // point and rank be filled.
        if (info != null)
        {
            if (info.cTopRanker != null)
            {
                if (null != texPicture)
                {
                    if (AccountManager.Instance.PID == info.cTopRanker.i32PID)
                    {
                        texPicture.mainTexture = AccountManager.Instance.ProfileTexture;
                    }
                    else if (!string.IsNullOrEmpty(info.cTopRanker.strFacebookUID))
                    {
                        FacebookManager.Instance.GetUserProfileTexture(info.cTopRanker.strFacebookUID, OnUserProfileTextureDelegate);
                    }
                    else
                    {
                        texPicture.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
                    }
                }

                labelName.text = info.cTopRanker.strName;
                labelLevel.text = info.cTopRanker.i16Level.ToString();
                if (null != texFlag)
                    texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(info.cTopRanker.strCountryCode);
            }

            if (null != labelReward)
            {
                labelReward.text = CommonDefine.NumberToString((float)info.i64RewardPrize, true, false);
            }

            if (null != labelPoint)
            {
                labelPoint.text = info.i16BestScore.ToString();
            }

            // Rank, point and reward labels are each optional, so a prefab can omit any of them.
            if (null != labelRank)
            {
                labelRank.text = info.i32Rank.ToString();
            }
        }
    }

    void OnUserProfileTextureDelegate(bool success, Texture2D texture)
    {
        if (success && texPicture != null)
        {
            texPicture.mainTexture = texture;
        }
        else if (texPicture != null)
        {
            texPicture.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
        }
    }
}
