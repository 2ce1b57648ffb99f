/*
 * A survey event popup: IsValidSurvey decides whether it may be shown, and the survey button opens
 * the survey page in the browser with the player's UID. Once the survey has been opened, a
 * PlayerPrefs flag stops it from being offered again. Before that, it is offered at most once per
 * calendar day while the shard config reports survey time.
 */
using UnityEngine;

public class PanelPopupSurveyEvent : UIPopupPanel
{
    public GameObject m_btnClose;
    public GameObject m_btnSurvey;

	#region 프리팹에서 호출
	void Awake()
	{
		UIEventListener.Get(m_btnClose).onClick = OnClickFunction;
        UIEventListener.Get(m_btnSurvey).onClick = OnClickFunction;
	}
    void OnClickFunction (GameObject go) 
    {
        if( m_btnClose == go )
        {
            Out();
        }
        else if( m_btnSurvey == go )
        {
            // Formats the player's UID into the survey link.
            string url = string.Format("https://www.surveymonkey.com/r/LH8FM8N?UniqueID=%5B{0}%5D", AccountManager.Instance.UID);
            
            Application.OpenURL(url);	

            // A permanent flag; after this, IsValidSurvey returns false.
            PlayerPrefs.SetInt(m_PlayerPrefs_SurveyCheck, 1);

            OutNow();
        }
    }
	#endregion
	

    #region 상태 제어
    const string m_PlayerPrefs_SurveyCheck = "PlayerPrefs_SurveyUseCheck";
    const string m_PlayerPrefs_SurveyDayCheck = "PlayerPrefs_SurveyDayCheck";
    public static bool IsValidSurvey()
    {
        // Outside the configured survey window nothing is shown, and the saved date is left
        // untouched.
        if( ShardConfigInfo.Instance.IsSurveyCheckTime() == false )
            return false;
        
        if( PlayerPrefs.GetInt(m_PlayerPrefs_SurveyCheck, 0) <= 0 )
        {
            // 날짜를 확인한다(하루에 한번만 띄운다)
            System.DateTime cur = System.DateTime.Now;
            string preferenceString = PlayerPrefs.GetString(m_PlayerPrefs_SurveyDayCheck, string.Empty);
            // On the first check no date is saved yet, so today is stored and the survey is shown.
            if (string.IsNullOrEmpty(preferenceString))
            {
                PlayerPrefs.SetString(m_PlayerPrefs_SurveyDayCheck, cur.ToString() );
                return true;
            }
            else 
            {
                // 날짜를 확인한다
                System.DateTime savedDate = System.DateTime.MaxValue;
                // Returns false if the saved text can't be parsed; ToString and TryParse both use
                // the current culture.
                if( System.DateTime.TryParse(preferenceString, out savedDate) == false )
                    return false;
                else if (cur.Year != savedDate.Year || cur.Month != savedDate.Month || cur.Day != savedDate.Day)
                {
                    PlayerPrefs.SetString(m_PlayerPrefs_SurveyDayCheck, cur.ToString());
                    return true;
                }
            }
        }
        return false;
    }
    #endregion

}
