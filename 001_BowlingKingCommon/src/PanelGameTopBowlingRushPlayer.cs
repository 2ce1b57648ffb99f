/*
 * Shows the local player's avatar, flag, live score and a one-time high-score badge in Bowling
 * Rush. Play sets the player and resets score state through SetScore, after which Update polls
 * each frame. The real profile texture replaces the default once it exists, and the score is
 * recomputed from the lane controller's distance. Play has to run before the first Update, since
 * UpdateProfile reads the stored player.
 */
using UnityEngine;

public class PanelGameTopBowlingRushPlayer : MonoBehaviour
{
    public UITexture texProfile;
    public UILabel labelHighScore;
    public UILabel labelHighScoreCurrent;
    public UILabel labelCurrentScore;
    public UITexture texFlag;
    public Animation aniHighScore;
    public GameObject objHighSocre;

    private BowlingPlayer m_bowlingPlayer;
    private BKNetworkFrameworkCS.CRankingInfo m_rankInfo;
    private bool m_isLoadProfile;
    private bool m_isHighScore;
    private long m_longHighScore;

    public MinigameRolltheBallLaneController Controller
    {
        get
        {
            return PrefabManager.Instance.minigameRolltheBallLaneController;
        }
    }

    void Awake()
    {
    }

    void Update()
    {
        UpdateProfile();
        UpdateScore();
    }

    void UpdateProfile()
    {
        // m_isLoadProfile makes the swap happen once; until the texture arrives, the default set
        // in Play stays.
        if (m_isLoadProfile == false && m_bowlingPlayer.ProfileTexture != null)
        {
            texProfile.mainTexture = m_bowlingPlayer.ProfileTexture;
            m_isLoadProfile = true;
        }
    }

    void UpdateScore()
    {
        int distance = Controller.GetIncreaseDistance + Controller.GetDistance;
        // The score is distance times the configured base raised to the configured exponent,
        // rounded; for example, with base 2 and exponent 1, 1000 m gives 2,000.
        int currentScore = Mathf.RoundToInt(distance * Mathf.Pow((float)ShardConfigInfo.Instance.BowlingRush_distance_scrore_1, ShardConfigInfo.Instance.BowlingRush_distance_scrore_2));
        labelCurrentScore.text = currentScore.ToString("###,##0");

        if (m_rankInfo != null && m_isHighScore == false)
        {
            // The badge compares distance score plus pins against the stored ranking score, and
            // m_isHighScore stops it firing again in the same run.
            long totalScore = currentScore + Controller.GetPins;
            if (totalScore > m_rankInfo.Score)
            {
                m_isHighScore = true;
                objHighSocre.SetActive(true);
                aniHighScore.PlayQueued("IngameScore", QueueMode.PlayNow);
            }
        }
    }

    public void Play(BowlingPlayer bowlingPlayer)
    {
        m_isLoadProfile = false;
        m_bowlingPlayer = bowlingPlayer;
        texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
        texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(bowlingPlayer.CountryCode);
        SetScore();
    }

    void SetScore()
    {
        m_isHighScore = false;
        m_rankInfo = RankManager.Instance.MyInfo(BKNetworkFrameworkCS.RankingType.BowlingRush, 2);
        objHighSocre.SetActive(false);
        labelCurrentScore.text = "0";

        // With no earlier score the flag is preset, so no badge is shown for beating zero; with no
        // rank info, no comparison happens at all.
        if (m_rankInfo != null && m_rankInfo.Score == 0)
        {
            m_isHighScore = true;
        }
    }

    public void Stop()
    {

    }
}
