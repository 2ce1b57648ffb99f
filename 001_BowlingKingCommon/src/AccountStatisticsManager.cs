/*
 * Keeps per-account play statistics and per-mode physics tuning values in a singleton created on
 * first access, and persists a daily chip record and a short recent-game list in PlayerPrefs.
 * Login resets the win and lose streaks, stamps the login time and reloads the saved state;
 * ChangeAccount zeroes most counters and overwrites the saved keys. PlayGame saves the rival of
 * the game in progress, and EndGame updates the per-mode counters, the streaks and the five-entry
 * recent-game queue, then clears that saved entry; a game saved but never ended is added at the
 * next load with the same -1 code a loss gets. ChangeChip rolls the daily totals over when the day
 * count changes. The physics values are plain storage, and combine modes are accepted only through
 * validated integer setters.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AccountStatisticsManager
{
    /// <summary>
    /// One recent-game entry describing the rival, kept in the recent-game queue and serialized to
    /// JSON under the json_* keys.
    /// </summary>
    public class LatestGameInfo
    {
        public bool isFacebookLogin;
        public string facebookId;
        public string name;
        /// <summary>
        /// Result code: 1 for a win, 0 for a draw, -1 for a loss; entries rebuilt from an
        /// unfinished in-progress game also get -1.
        /// </summary>
        public int isWin;

        public LatestGameInfo(bool _isFacebookLogin, string _facebookId, string _name, int _isWin)
        {
            isFacebookLogin = _isFacebookLogin;
            facebookId = _facebookId;
            name = _name;
            isWin = _isWin;
        }
    }

    /// <summary>
    /// PlayerPrefs keys; "savedaycount" holds the Utility.DayCount value of the last save and
    /// decides whether the daily chip and all-in values still apply.
    /// </summary>
    const string playerpref_savedaycount = "savedaycount";
    const string playerpref_todaychip = "todaychip";
    const string playerpref_todayallincount = "todayallincount";
    /// <summary>
    /// Holds the JSON array of recent games; "currentgame" holds one JSON object for a game started
    /// but not yet ended, or an empty string.
    /// </summary>
    const string playerpref_latest5game = "latest5game";
    const string playerpref_currentgame = "currentgame";
    /// <summary>
    /// Short JSON field names shared by the writers and readers below; a key renamed in one place
    /// must be renamed in the other, or the dictionary lookups on load throw KeyNotFoundException.
    /// </summary>
    const string json_data = "data";
    const string json_isfacebooklogin = "flogin";
    const string json_facebookid = "fid";
    const string json_name = "name";
    const string json_iswin = "iswin";

    /// <summary>
    /// Day count of the daily chip and all-in values; compared with Utility.DayCount to detect a
    /// day change.
    /// </summary>
    int m_lastSaveDayCount;
    /// <summary>
    /// Sum of the chip changes passed to ChangeChip since the day began; saved as a string because
    /// PlayerPrefs has no 64-bit integer setter.
    /// </summary>
    long m_todayChip;
    /// <summary>
    /// Number of ChangeChip calls during the current day that saw the account's chip balance at
    /// zero.
    /// </summary>
    int m_allinCount;
    /// <summary>
    /// Recent games, oldest first, capped at five entries by AddLatestGame.
    /// </summary>
    Queue<LatestGameInfo> m_qLatestGameInfo = new Queue<LatestGameInfo>();
    /// <summary>
    /// Rival of the game in progress; set by PlayGame, cleared by EndGame and ChangeAccount, and
    /// null when no game is running.
    /// </summary>
    LatestGameInfo m_currentGameInfo;

    /// <summary>
    /// Accumulated play time handed in through SetPlayTime; the time of the current session is
    /// added on top in PlayTime.
    /// </summary>
    float m_playTime;
    int m_strikeCount;
    int m_strikeCombo;
    int m_spareCount;

    int m_nOneOnOnePlayCnt;
    int m_nOneOnOneWonCnt;
    int m_nTournamentPlayCnt;
    int m_nTournamentWonCnt;
    int m_TrickShotPlayCnt;
    int m_TrickShotWonCnt;
    int m_nPin100PlayCnt;
    int m_nPin100WonCnt;
    int m_nQuickFirePlayCnt;
    int m_nQuickFireWonCnt;
    int m_perfectCount;
    int m_rematchCount;
    int m_maxWinStreak;
    int m_currentWinStreak;
    int m_currentLoseStreak;
    long m_totalWinningChip;

    /// <summary>
    /// TimeHelper.time when the session began, set by Login and ChangeAccount; CurrentPlayTime
    /// measures from it.
    /// </summary>
    float m_loginTime;

    // Physic
    // Challenge physic value
    float m_fBallBounciness;
    /// <summary>
    /// These combine modes have no initializer, so they start at the enum's zero value until a
    /// Set...Combine method stores a valid mode.
    /// </summary>
    PhysicMaterialCombine m_eBallBounceCombine;
    PhysicMaterialCombine m_ePinFrictionCombine;
    PhysicMaterialCombine m_ePinBounceCombine;

    /// <summary>
    /// Default physics values for the standard mode; the TrickShot, 100-pin and Jackpotking groups
    /// below start from the same numbers but can be changed one by one.
    /// </summary>
    float m_fPinMass = 0.1f;
    float m_fBallDynamicFriction = 0.1f;
    float m_fBallStaticFriction = 0.01f;
    /// <summary>
    /// The ball friction combine starts at Multiply in every group, while the other combine modes
    /// start at the enum default.
    /// </summary>
    PhysicMaterialCombine m_eBallFrictionCombine = PhysicMaterialCombine.Multiply;
    float m_fPinDynamicFriction = 0.2f;
    float m_fPinStaticFriction = 0.2f;
    float m_fPinBounciness = 1.0f;

    // Trick Shot
    float m_fPinMass_TrickShot = 0.1f;
    float m_fBallDynamicFriction_TrickShot = 0.1f;
    float m_fBallStaticFriction_TrickShot = 0.01f;
    float m_fBallBounciness_TrickShot;
    PhysicMaterialCombine m_eBallFrictionCombine_TrickShot = PhysicMaterialCombine.Multiply;
    PhysicMaterialCombine m_eBallBounceCombine_TrickShot;
    float m_fPinDynamicFriction_TrickShot = 0.2f;
    float m_fPinStaticFriction_TrickShot = 0.2f;
    float m_fPinBounciness_TrickShot = 1.0f;
    PhysicMaterialCombine m_ePinFrictionCombine_TrickShot;
    PhysicMaterialCombine m_ePinBounceCombine_TrickShot;

    // 100 핀
    float m_fPinMass_100 = 0.1f;
    float m_fBallDynamicFriction_100 = 0.1f;
    float m_fBallStaticFriction_100 = 0.01f;
    float m_fBallBounciness_100;
    PhysicMaterialCombine m_eBallFrictionCombine_100 = PhysicMaterialCombine.Multiply;
    PhysicMaterialCombine m_eBallBounceCombine_100;
    float m_fPinDynamicFriction_100 = 0.2f;
    float m_fPinStaticFriction_100 = 0.2f;
    float m_fPinBounciness_100 = 1.0f;
    PhysicMaterialCombine m_ePinFrictionCombine_100;
    PhysicMaterialCombine m_ePinBounceCombine_100;

    // 잭팟킹 핀
    float m_fPinMass_Jackpotking = 0.1f;
    float m_fBallDynamicFriction_Jackpotking = 0.1f;
    float m_fBallStaticFriction_Jackpotking = 0.01f;
    float m_fBallBounciness_Jackpotking;
    PhysicMaterialCombine m_eBallFrictionCombine_Jackpotking = PhysicMaterialCombine.Multiply;
    PhysicMaterialCombine m_eBallBounceCombine_Jackpotking;
    float m_fPinDynamicFriction_Jackpotking = 0.2f;
    float m_fPinStaticFriction_Jackpotking = 0.2f;
    float m_fPinBounciness_Jackpotking = 1.0f;
    PhysicMaterialCombine m_ePinFrictionCombine_Jackpotking;
    PhysicMaterialCombine m_ePinBounceCombine_Jackpotking;

    // 도전의 탑
    float m_fPinBounciness_Challenge = 1.0f;

    /// <summary>
    /// The defender codes are stored in sAntiHackInt and read or written only through its Int
    /// member in the properties at the end of the class.
    /// </summary>
    sAntiHackInt m_nDefenderNormalCode;
    sAntiHackInt m_nDefenderFallCode;
    #region get/set data

    public long TodayChip { get { return m_todayChip; } }
    public int AllinCount { get { return m_allinCount; } }
    /// <summary>
    /// Copies the queue into a new array in dequeue order (oldest first), so callers can't change
    /// the stored queue through the result.
    /// </summary>
    public LatestGameInfo[] LatestGameInfos
    { 
        get 
        { 
            List<LatestGameInfo> list = new List<LatestGameInfo>(m_qLatestGameInfo);
            return list.ToArray();
        } 
    }

    /// <summary>
    /// Total play time: the saved total from SetPlayTime plus the seconds of the current session.
    /// </summary>
    public float PlayTime { get { return m_playTime + CurrentPlayTime; } }

    /// <summary>
    /// Seconds since the last Login or ChangeAccount; before either runs, m_loginTime is 0, so this
    /// is the full TimeHelper.time.
    /// </summary>
    public float CurrentPlayTime { get { return TimeHelper.time - m_loginTime; } }

    public int StrikeCount { get { return m_strikeCount; } }
    public int StrikeCombo { get { return m_strikeCombo; } }
    public int SpareCount { get { return m_spareCount; } }


    public int QuickFireWonCnt { get { return m_nQuickFireWonCnt; } }
    public int QuickFirePlayCnt { get { return m_nQuickFirePlayCnt; } }
    /// <summary>
    /// Win rate in percent, 0 when nothing has been played; for example 3 wins out of 4 plays gives
    /// 3 / 4 * 100 = 75.
    /// </summary>
    public float QuickFireWinPercent { get { return QuickFirePlayCnt == 0 ? 0 : (float)m_nQuickFireWonCnt / (float)m_nQuickFirePlayCnt * 100.0f; } }

    public int Pin100WonCnt { get { return m_nPin100WonCnt; } }
    public int Pin100PlayCnt { get { return m_nPin100PlayCnt; } }
    public float Pin100WinPercent { get { return m_nPin100PlayCnt == 0 ? 0 : (float)m_nPin100WonCnt / (float)m_nPin100PlayCnt * 100.0f; } }

    /// <summary>
    /// The "total" counts cover only the NormalBattle (one-on-one) counters, not the other modes.
    /// </summary>
    public int TotalWinCount { get { return m_nOneOnOneWonCnt; } }
    public int TotalPlayCount { get { return m_nOneOnOnePlayCnt; } }
    public float WinPercent { get { return TotalPlayCount == 0 ? 0 : (float)TotalWinCount / (float)TotalPlayCount * 100.0f; } }

    /// <summary>
    /// Unlike the other per-mode counters, the tournament and trick-shot counts also have public
    /// setters besides SetGameRecordData and EndGame.
    /// </summary>
    public int TournamentPlayCnt { get { return m_nTournamentPlayCnt; }
                                    set { m_nTournamentPlayCnt = value; } }
    
    public int TournamentWonCnt { get { return m_nTournamentWonCnt; } 
                                    set { m_nTournamentWonCnt = value; } }
    public float TournamentWinPercent { get { return m_nTournamentPlayCnt == 0 ? 0 : (float)m_nTournamentWonCnt / (float)m_nTournamentPlayCnt * 100.0f; } }


    public int TrickShotPlayCnt { get { return m_TrickShotPlayCnt; } set { m_TrickShotPlayCnt = value; } }
    public int TrickShotWonCnt { get { return m_TrickShotWonCnt; } set { m_TrickShotWonCnt = value; } }
    public float TrickShotWinPercent { get { return m_TrickShotPlayCnt == 0 ? 0 : (float)m_TrickShotWonCnt / (float)m_TrickShotPlayCnt * 100.0f; } }
    public int PerfectCount { get { return m_perfectCount; } }
    public int RematchCount { get { return m_rematchCount; } }
    public int MaxWinStreak { get { return m_maxWinStreak; } }
    public int CurrentWinStreak { get { return m_currentWinStreak; } }
    public int CurrentLoseStreak { get { return m_currentLoseStreak; } }
    public long TotalWinningChip { get { return m_totalWinningChip; } }

    // Trick Shot change physic
    public float BallDynamicFriction_TrickShot { get { return m_fBallDynamicFriction_TrickShot; }
                                                    set { m_fBallDynamicFriction_TrickShot = value; } }
    public float BallStaticFriction_TrickShot { get { return m_fBallStaticFriction_TrickShot; }
                                                    set { m_fBallStaticFriction_TrickShot = value; } }
    public float BallBounciness_TrickShot { get { return m_fBallBounciness_TrickShot; }
                                                    set { m_fBallBounciness_TrickShot = value; } }
    /// <summary>
    /// Combine modes are read-only here; they change only through the Set...Combine(int) methods,
    /// which reject integers that aren't a known mode.
    /// </summary>
    public PhysicMaterialCombine BallFrictionCombine_TrickShot { get { return m_eBallFrictionCombine_TrickShot; } }
    public PhysicMaterialCombine BallBounceCombine_TrickShot { get { return m_eBallBounceCombine_TrickShot; } }

    public float PinDynamicFriction_TrickShot { get { return m_fPinDynamicFriction_TrickShot; }
                                                    set { m_fPinDynamicFriction_TrickShot = value; } }
    public float PinStaticFriction_TrickShot { get { return m_fPinStaticFriction_TrickShot; }
                                                    set { m_fPinStaticFriction_TrickShot = value; } }
    public float PinBounciness_TrickShot { get { return m_fPinBounciness_TrickShot; }
                                                    set { m_fPinBounciness_TrickShot = value; } }
    public PhysicMaterialCombine PinFrictionCombine_TrickShot { get { return m_ePinFrictionCombine_TrickShot; } }
    public PhysicMaterialCombine PinBounceCombine_TrickShot { get { return m_ePinBounceCombine_TrickShot; } }
    // Challenge physic value
    public float BallDynamicFriction { get { return m_fBallDynamicFriction; }
                                                    set { m_fBallDynamicFriction = value; } }
    public float BallStaticFriction { get { return m_fBallStaticFriction; }
                                                    set { m_fBallStaticFriction = value; } }
    public float BallBounciness { get { return m_fBallBounciness; }
                                                    set { m_fBallBounciness = value; } }

    public PhysicMaterialCombine BallFrictionCombine { get { return m_eBallFrictionCombine; } }
    public PhysicMaterialCombine BallBounceCombine { get { return m_eBallBounceCombine; } }

    public float PinDynamicFriction { get { return m_fPinDynamicFriction; }
                                                    set { m_fPinDynamicFriction = value; } }
    public float PinStaticFriction { get { return m_fPinStaticFriction; }
                                                    set { m_fPinStaticFriction = value; } }
    public float PinBounciness { get { return m_fPinBounciness; }
                                                    set { m_fPinBounciness = value; } }

    // 도전의 탑
    public float PinBounciness_Challenge { get { return m_fPinBounciness_Challenge; }
                                            set { m_fPinBounciness_Challenge = value; } }

    public PhysicMaterialCombine PinFrictionCombine { get { return m_ePinFrictionCombine; } }
    public PhysicMaterialCombine PinBounceCombine { get { return m_ePinBounceCombine; } }

    // 100 핀 change physic
    public float BallDynamicFriction_100 { get { return m_fBallDynamicFriction_100; }
                                                    set { m_fBallDynamicFriction_100 = value; } }
    public float BallStaticFriction_100 { get { return m_fBallStaticFriction_100; }
                                                    set { m_fBallStaticFriction_100 = value; } }
    public float BallBounciness_100 { get { return m_fBallBounciness_100; }
                                                    set { m_fBallBounciness_100 = value; } }
    public PhysicMaterialCombine BallFrictionCombine_100 { get { return m_eBallFrictionCombine_100; } }
    public PhysicMaterialCombine BallBounceCombine_100 { get { return m_eBallBounceCombine_100; } }

    public float PinDynamicFriction_100 { get { return m_fPinDynamicFriction_100; }
                                                    set { m_fPinDynamicFriction_100 = value; } }
    public float PinStaticFriction_100 { get { return m_fPinStaticFriction_100; }
                                                    set { m_fPinStaticFriction_100 = value; } }
    public float PinBounciness_100 { get { return m_fPinBounciness_100; }
                                                    set { m_fPinBounciness_100 = value; } }
    public PhysicMaterialCombine PinFrictionCombine_100 { get { return m_ePinFrictionCombine_100; } }
    public PhysicMaterialCombine PinBounceCombine_100 { get { return m_ePinBounceCombine_100; } }

    // 잭팟킹 change physic
    public float BallDynamicFriction_Jackpotking { get { return m_fBallDynamicFriction_Jackpotking; }
        set { m_fBallDynamicFriction_Jackpotking = value; }
    }
    public float BallStaticFriction_Jackpotking { get { return m_fBallStaticFriction_Jackpotking; }
        set { m_fBallStaticFriction_Jackpotking = value; }
    }
    public float BallBounciness_Jackpotking { get { return m_fBallBounciness_Jackpotking; }
        set { m_fBallBounciness_Jackpotking = value; }
    }
    public PhysicMaterialCombine BallFrictionCombine_Jackpotking { get { return m_eBallFrictionCombine_Jackpotking; } }
    public PhysicMaterialCombine BallBounceCombine_Jackpotking { get { return m_eBallBounceCombine_Jackpotking; } }

    public float PinDynamicFriction_Jackpotking { get { return m_fPinDynamicFriction_Jackpotking; }
        set { m_fPinDynamicFriction_Jackpotking = value; }
    }
    public float PinStaticFriction_Jackpotking { get { return m_fPinStaticFriction_Jackpotking; }
        set { m_fPinStaticFriction_Jackpotking = value; }
    }
    public float PinBounciness_Jackpotking { get { return m_fPinBounciness_Jackpotking; }
        set { m_fPinBounciness_Jackpotking = value; }
    }
    public PhysicMaterialCombine PinFrictionCombine_Jackpotking { get { return m_ePinFrictionCombine_Jackpotking; } }
    public PhysicMaterialCombine PinBounceCombine_Jackpotking { get { return m_ePinBounceCombine_Jackpotking; } }


    public float PinMass_Jackpotking { get { return m_fPinMass_Jackpotking; } set { m_fPinMass_Jackpotking = value; } }
    // 핀 질량. 
    public float PinMass_100 { get { return m_fPinMass_100; } set { m_fPinMass_100 = value; } }
    public float PinMass { get { return m_fPinMass; } set { m_fPinMass = value; } }
    public float PinMass_TrickShot { get { return m_fPinMass_TrickShot; } set { m_fPinMass_TrickShot = value; } }
    #endregion

    /// <summary>
    /// Created lazily on the first Instance access; there is no locking, so the first access is
    /// expected from a single thread.
    /// </summary>
    static AccountStatisticsManager s_instance;
    public static AccountStatisticsManager Instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new AccountStatisticsManager();
            return s_instance;
        }
    }

    /// <summary>
    /// Restores saved state on Login: the daily values only if saved on the same day, then the
    /// recent-game list, then any in-progress game left from a session that ended before EndGame.
    /// </summary>
    void LoadAll()
    {
        int nowDayCount = Utility.DayCount();
        m_lastSaveDayCount = PlayerPrefs.GetInt(playerpref_savedaycount);
        // On a new day the saved chip and all-in values are ignored and zeroed in memory; the
        // saved keys themselves are updated on the next SaveChipAndAllin.
        if (m_lastSaveDayCount == nowDayCount)
        {
            // The chip total is stored as a string, so it is parsed back to long here.
            m_todayChip = System.Convert.ToInt64(PlayerPrefs.GetString(playerpref_todaychip));
            m_allinCount = PlayerPrefs.GetInt(playerpref_todayallincount, 0);
        }
        else
        {
            m_todayChip = 0;
            m_allinCount = 0;
        }
        // The recent-game list must be loaded before the in-progress game, because loading it
        // clears the queue and the in-progress entry is then appended to it.
        LoadLatestGameJson(PlayerPrefs.GetString(playerpref_latest5game));
        // A leftover in-progress game becomes a recent-game entry with code -1; for example, with
        // five saved games it evicts the oldest, leaving four old entries and the unfinished one.
        LoadCurrnetGameJson(PlayerPrefs.GetString(playerpref_currentgame));
        // Clearing the key makes the unfinished game get recorded once, not again at every login;
        // SaveLatestGame then persists the merged list and clears the key again.
        PlayerPrefs.SetString(playerpref_currentgame, string.Empty);
        SaveLatestGame();
    }

    /// <summary>
    /// Writes the day count, today's chip total and all-in count, first zeroing both totals if the
    /// day has changed since the last save.
    /// </summary>
    void SaveChipAndAllin()
    {
        int nowDayCount = Utility.DayCount();
        if (m_lastSaveDayCount != nowDayCount)
        {
            m_allinCount = 0;
            m_todayChip = 0;
            m_lastSaveDayCount = nowDayCount;
        }
        PlayerPrefs.SetInt(playerpref_savedaycount, m_lastSaveDayCount);
        PlayerPrefs.SetString(playerpref_todaychip, m_todayChip.ToString());
        PlayerPrefs.SetInt(playerpref_todayallincount, m_allinCount);
    }

    /// <summary>
    /// MakeCurrnetGameJson returns an empty string when no game is running, so this call also
    /// clears the saved in-progress game.
    /// </summary>
    void SaveCurrentGame()
    {
        PlayerPrefs.SetString(playerpref_currentgame, MakeCurrnetGameJson());
    }

    /// <summary>
    /// Persists the recent-game queue and clears the in-progress key, since any finished or
    /// recovered game is already in the queue.
    /// </summary>
    void SaveLatestGame()
    {
        PlayerPrefs.SetString(playerpref_latest5game, MakeLatestGameJson());
        PlayerPrefs.SetString(playerpref_currentgame, string.Empty);
    }

    /// <summary>
    /// Writes only the rival fields; the result code isn't stored because a game in progress has
    /// none yet.
    /// </summary>
    string MakeCurrnetGameJson()
    {
        if (m_currentGameInfo == null) return string.Empty;

        Dictionary<string, object> currentObj = new Dictionary<string, object>();
        currentObj.Add(json_isfacebooklogin, m_currentGameInfo.isFacebookLogin);
        currentObj.Add(json_facebookid, m_currentGameInfo.facebookId);
        currentObj.Add(json_name, m_currentGameInfo.name);
        return MiniJSON.Json.Serialize(currentObj);
    }

    /// <summary>
    /// Empty or missing data means no unfinished game; otherwise the JSON must be an object holding
    /// all three keys, or the cast or the lookups throw.
    /// </summary>
    void LoadCurrnetGameJson(string json)
    {
        if (string.IsNullOrEmpty(json)) return;

        Dictionary<string, object> gameObj = (Dictionary<string, object>)MiniJSON.Json.Deserialize(json);

        bool isfacebooklogin = System.Convert.ToBoolean(gameObj[json_isfacebooklogin]);
        string facebookid = System.Convert.ToString(gameObj[json_facebookid]);
        string name = System.Convert.ToString(gameObj[json_name]);

        // Recorded with -1, the same code a loss gets, since the game never reached EndGame.
        LatestGameInfo info = new LatestGameInfo(isfacebooklogin, facebookid, name, -1);
        AddLatestGame(info);
    }

    /// <summary>
    /// Serializes the queue as a JSON array of objects in queue order, so reloading it through
    /// AddLatestGame keeps the same order.
    /// </summary>
    string MakeLatestGameJson()
    {
        List<object> gameInfoList = new List<object>();

        foreach (LatestGameInfo i in m_qLatestGameInfo)
        {
            Dictionary<string, object> gameObj = new Dictionary<string, object>();
            gameObj.Add(json_isfacebooklogin, i.isFacebookLogin);
            gameObj.Add(json_facebookid, i.facebookId);
            gameObj.Add(json_name, i.name);
            gameObj.Add(json_iswin, i.isWin);
            gameInfoList.Add(gameObj);
        }

        return MiniJSON.Json.Serialize(gameInfoList);
    }

    /// <summary>
    /// Clears first so that a missing or empty value leaves an empty queue instead of stale entries
    /// from a previous account.
    /// </summary>
    void LoadLatestGameJson(string json)
    {
        m_qLatestGameInfo.Clear();

        if (string.IsNullOrEmpty(json)) return;

        // Expects a JSON array of objects; each entry goes through AddLatestGame, so a stored list
        // longer than five keeps only its last five.
        List<object> gameInfoList = (List<object>)MiniJSON.Json.Deserialize(json);

        foreach(object obj in gameInfoList)
        {
            Dictionary<string, object> gameObj = (Dictionary<string, object>)obj;

            bool isfacebooklogin = System.Convert.ToBoolean(gameObj[json_isfacebooklogin]);
            string facebookid = System.Convert.ToString(gameObj[json_facebookid]);
            string name = System.Convert.ToString(gameObj[json_name]);
            int iswin = System.Convert.ToInt32(gameObj[json_iswin]);
            LatestGameInfo info = new LatestGameInfo(isfacebooklogin, facebookid, name, iswin);
            AddLatestGame(info);
        }
    }

    /// <summary>
    /// Keeps at most five entries: when five are present the oldest is dropped before the new one
    /// is added.
    /// </summary>
    void AddLatestGame(LatestGameInfo info)
    {
        if (5 <= m_qLatestGameInfo.Count) m_qLatestGameInfo.Dequeue();
        m_qLatestGameInfo.Enqueue(info);
    }

    /// <summary>
    /// Resets the session and daily statistics for a new account and overwrites the saved daily
    /// values, recent-game list and in-progress key; the per-mode play and win counts and the
    /// rematch count are not reset here.
    /// </summary>
    public void ChangeAccount()
    {
        m_playTime = 0.0f;
        m_strikeCount = 0;
        m_strikeCombo = 0;
        m_spareCount = 0;

        m_perfectCount = 0;
        m_maxWinStreak = 0;
        m_totalWinningChip = 0;
        m_currentWinStreak = 0;
        m_currentLoseStreak = 0;

        m_allinCount = 0;

        // Starts a new session so CurrentPlayTime counts from the account change.
        m_loginTime = TimeHelper.time;

        m_todayChip = 0;
        m_qLatestGameInfo.Clear();
        m_currentGameInfo = null;

        // m_lastSaveDayCount isn't reset, so SaveChipAndAllin still rolls it over to today if it
        // differs, and the zeroed totals are written in either case.
        SaveChipAndAllin();
        SaveLatestGame();
        SaveCurrentGame();
    }

    /// <summary>
    /// Streaks are per session and restart at zero; LoadAll then restores the daily and recent-game
    /// state from PlayerPrefs.
    /// </summary>
    public void Login()
    {
        m_currentWinStreak = 0;
        m_currentLoseStreak = 0;
        m_loginTime = TimeHelper.time;
        LoadAll();
    }

    /// <summary>
    /// Sets the saved total play time; the current session time is added on top when PlayTime is
    /// read.
    /// </summary>
    public void SetPlayTime(float fPlayTime)
    {
        m_playTime = fPlayTime;
    }
    /// <summary>
    /// Overwrites the strike and spare statistics with given totals; Strike and Spare then add to
    /// them during play.
    /// </summary>
    public void SetPlayRecordData(int strikeCount, int strikeCombo, int spareCount)
    {
        m_strikeCount = strikeCount;
        m_strikeCombo = strikeCombo;
        m_spareCount = spareCount;
    }

    /// <summary>
    /// Overwrites the rematch, best-streak and winning totals; EndGame adds to these values later.
    /// </summary>
    public void SetGameRecordData(int rematchCount, int maxWinStreak, long totalWinning)
    {
        m_rematchCount = rematchCount;
        m_maxWinStreak = maxWinStreak;
        m_totalWinningChip = totalWinning;
    }

    /// <summary>
    /// Overwrites play and win counts for one mode; modes not listed in the switch are ignored.
    /// </summary>
    public void SetGameRecordData(BowlingKingCommon.eGameMode game_mode, int totalWinCnt, int totalPlayCnt)
    {
        switch (game_mode)
        {
            case BowlingKingCommon.eGameMode.NormalBattle:
                m_nOneOnOnePlayCnt = totalPlayCnt;
                m_nOneOnOneWonCnt = totalWinCnt;
                break;
            case BowlingKingCommon.eGameMode.Tournament:
                m_nTournamentPlayCnt = totalPlayCnt;
                m_nTournamentWonCnt = totalWinCnt;
                break;
            case BowlingKingCommon.eGameMode.TrickShotBattle:
                m_TrickShotPlayCnt = totalPlayCnt;
                m_TrickShotWonCnt = totalWinCnt;
                break;
            case BowlingKingCommon.eGameMode.PinExpansionBattle:
                m_nPin100PlayCnt = totalPlayCnt;
                m_nPin100WonCnt = totalWinCnt;
                break;
            case BowlingKingCommon.eGameMode.QuickFire:
                m_nQuickFirePlayCnt = totalPlayCnt;
                m_nQuickFireWonCnt = totalWinCnt;
                break;
        }
    }

    /// <summary>
    /// Applies each profile record to its mode; a null or empty list changes nothing and null
    /// entries are skipped.
    /// </summary>
    public void SetGameRecordForProfile(List<BKNetworkFrameworkCS.CGameRecordForProfile> list_RecordProfile)
    {
        if (null == list_RecordProfile || 0 >= list_RecordProfile.Count)
        {
            return;
        }

        for (int i = 0; i < list_RecordProfile.Count; ++i)
        {
            if (null == list_RecordProfile[i])
            {
                continue;
            }

            // The record's mode byte is cast straight to eGameMode, so a value matching no case in
            // SetGameRecordData is ignored there.
            SetGameRecordData((BowlingKingCommon.eGameMode)list_RecordProfile[i].btGameMode, list_RecordProfile[i].i32TotalWinCnt, list_RecordProfile[i].i32TotalPlayCnt);
        }
    }

    /// <summary>
    /// Counts one strike and keeps the best combo seen; for example, with a best of 3, a combo of 2
    /// keeps 3 and a combo of 5 raises it to 5.
    /// </summary>
    public void Strike(int currentStrikeCombo)
    {
        ++m_strikeCount;
        m_strikeCombo = Mathf.Max(m_strikeCombo, currentStrikeCombo);
    }
    public void Spare()
    {
        ++m_spareCount;
    }

    /// <summary>
    /// Saving the rival right away lets LoadAll record the game at the next login if the session
    /// ends before EndGame.
    /// </summary>
    public void PlayGame(int maxFrame, bool isRivalFacebookLogin, string rivalFacebookId, string rivalName)
    {
        m_currentGameInfo = new LatestGameInfo(isRivalFacebookLogin, rivalFacebookId, rivalName, -1);
        SaveCurrentGame();
    }

    /// <summary>
    /// Updates the streaks the same way EndGame does; EndGame already updates them, so calling both
    /// for one game counts that game twice.
    /// </summary>
    public void UpdateWinStreak(bool isWin)
    {
        if (isWin)
        {
            ++m_currentWinStreak;
            m_currentLoseStreak = 0;

            m_maxWinStreak = Mathf.Max(m_currentWinStreak, m_maxWinStreak);
        }
        else
        {
            m_currentWinStreak = 0;
            ++m_currentLoseStreak;
        }
    }

    /// <summary>
    /// Records one finished game: bumps the play and win counters of the current mode, updates the
    /// streaks and the win, perfect and rematch counters, adds the rival to the recent-game queue
    /// and clears the in-progress game.
    /// </summary>
    public void EndGame(bool isAllPlayed, bool isRematch,
        int score, bool isWin, bool isDraw, bool isPerfect,
        int maxFrame, long winChip, bool isRivalFacebookLogin, string rivalFacebookId, string rivalName)
    {
        
        // The checks run in this order and at most one counter pair changes; a mode matching none
        // of them updates only the streaks and totals below.
        if (GameManager.Instance.IsTrickShot() == true)
        {
            ++m_TrickShotPlayCnt;
            m_TrickShotWonCnt += isWin == true ? 1 : 0;
        }
        else if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Tournament)
        {
            ++m_nTournamentPlayCnt;
            m_nTournamentWonCnt += isWin == true ? 1 : 0;
        }
        else if (GameManager.Instance.IsQuickfire() == true)
        {
            ++m_nQuickFirePlayCnt;
            m_nQuickFireWonCnt += isWin == true ? 1 : 0;
        }
        else if (GameManager.Instance.IsOneOnOne() == true)
        {
            // A one-on-one game on the Matching100 stage is counted as a 100-pin game, not as a
            // normal battle.
            if (StageManager.Instance.EqualStageType(CommonDefine.StageType.Matching100) == true)
            {
                ++m_nPin100PlayCnt;
                m_nPin100WonCnt += isWin == true ? 1 : 0;
            }
            else
            {
                ++m_nOneOnOnePlayCnt;
                m_nOneOnOneWonCnt += isWin == true ? 1 : 0;
            }
        }

        // A draw takes the non-win branch, so it resets the win streak and extends the lose
        // streak.
        if (isWin)
        {
            ++m_currentWinStreak;
            m_currentLoseStreak = 0;

            m_maxWinStreak = Mathf.Max(m_currentWinStreak, m_maxWinStreak);

            // Only wins add winChip to the lifetime winning total.
            m_totalWinningChip += winChip;
        }
        else
        {
            m_currentWinStreak = 0;
            ++m_currentLoseStreak;
        }

        if (isPerfect)
            ++m_perfectCount;
        if (isRematch)
            ++m_rematchCount;

        // A win is checked before a draw, so isWin set together with isDraw still gives 1; for
        // example isWin false and isDraw true gives 0, and both false give -1.
        int isWinX = isWin ? 1 : (isDraw ? 0 : -1);
        LatestGameInfo info = new LatestGameInfo(isRivalFacebookLogin, rivalFacebookId, rivalName, isWinX);
        AddLatestGame(info);
        // Clearing the in-progress game before SaveLatestGame keeps this game from being added
        // again at the next LoadAll.
        m_currentGameInfo = null;
        SaveLatestGame();        
    }

    /// <summary>
    /// Adds a chip change to today's total and counts an all-in when the account's chip balance is
    /// zero, then saves both.
    /// </summary>
    public void ChangeChip(long changedChip)
    {
        int nowDayCount = Utility.DayCount();
        // The day count is re-read from PlayerPrefs, so the rollover test uses the last saved day
        // and not only the in-memory value.
        m_lastSaveDayCount = PlayerPrefs.GetInt(playerpref_savedaycount);
        if (m_lastSaveDayCount != nowDayCount)
        {
            m_todayChip = 0;
            m_allinCount = 0;
            m_lastSaveDayCount = nowDayCount;
        }

        // This reads the account's chip balance at the moment of the call, independent of
        // changedChip.
        if (AccountManager.Instance.Chip == 0)
            ++m_allinCount;
        
        // changedChip is added as passed, so a negative change lowers today's total.
        m_todayChip += changedChip;
        SaveChipAndAllin();
    }


    /// <summary>
    /// Each Set...Combine method runs the integer through GetPhysicCombine and keeps the old mode
    /// when it isn't recognized.
    /// </summary>
    public void SetPinFrictionCombineJackpotking(int nCombine)
    {
        PhysicMaterialCombine combine;
        if (GetPhysicCombine(nCombine, out combine))
        {
            m_ePinFrictionCombine_Jackpotking = combine;
        }
    }

    public void SetPinBounceCombineJackpotking(int nCombine)
    {
        PhysicMaterialCombine combine;
        if (GetPhysicCombine(nCombine, out combine))
        {
            m_ePinBounceCombine_Jackpotking = combine;
        }
    }

    public void SetBallFrictionCombineJackpotking(int nCombine)
    {
        PhysicMaterialCombine combine;
        if (GetPhysicCombine(nCombine, out combine))
        {
            m_eBallFrictionCombine_Jackpotking = combine;
        }
    }
    public void SetBallBounceCombineJackpotking(int nCombine)
    {
        PhysicMaterialCombine combine;
        if (GetPhysicCombine(nCombine, out combine))
        {
            m_eBallBounceCombine_Jackpotking = combine;
        }
    }

    public void SetPinFrictionCombine100(int nCombine)
    {
        PhysicMaterialCombine combine;
        if (GetPhysicCombine(nCombine, out combine))
        {
            m_ePinFrictionCombine_100 = combine;
        }
    }

    public void SetPinBounceCombine100(int nCombine)
    {
        PhysicMaterialCombine combine;
        if (GetPhysicCombine(nCombine, out combine))
        {
            m_ePinBounceCombine_100 = combine;
        }
    }

    public void SetBallFrictionCombine100(int nCombine)
    {
        PhysicMaterialCombine combine;
        if (GetPhysicCombine(nCombine, out combine))
        {
            m_eBallFrictionCombine_100 = combine;
        }
    }
    public void SetBallBounceCombine100(int nCombine)
    {
        PhysicMaterialCombine combine;
        if (GetPhysicCombine(nCombine, out combine))
        {
            m_eBallBounceCombine_100 = combine;
        }
    }

    public void SetPinFrictionCombine(int nCombine)
    {
        PhysicMaterialCombine combine;
        if(GetPhysicCombine(nCombine, out combine))
        {
            m_ePinFrictionCombine = combine;
        }
    }

    public void SetPinBounceCombine(int nCombine)
    {
        PhysicMaterialCombine combine;
        if (GetPhysicCombine(nCombine, out combine))
        {
            m_ePinBounceCombine = combine;
        }
    }

    public void SetBallFrictionCombine(int nCombine)
    {
        PhysicMaterialCombine combine;
        if (GetPhysicCombine(nCombine, out combine))
        {
            m_eBallFrictionCombine = combine;
        }
    }
    public void SetBallBounceCombine(int nCombine)
    {
        PhysicMaterialCombine combine;
        if (GetPhysicCombine(nCombine, out combine))
        {
            m_eBallBounceCombine = combine;
        }
    }

    public void SetPinFrictionCombineTrickShot(int nCombine)
    {
        PhysicMaterialCombine combine;
        if (GetPhysicCombine(nCombine, out combine))
        {
            m_ePinFrictionCombine_TrickShot = combine;
        }
    }

    public void SetPinBounceCombineTrickShot(int nCombine)
    {
        PhysicMaterialCombine combine;
        if (GetPhysicCombine(nCombine, out combine))
        {
            m_ePinBounceCombine_TrickShot = combine;
        }
    }

    public void SetBallFrictionCombineTrickShot(int nCombine)
    {
        PhysicMaterialCombine combine;
        if (GetPhysicCombine(nCombine, out combine))
        {
            m_eBallFrictionCombine_TrickShot = combine;
        }
    }
    public void SetBallBounceCombineTrickShot(int nCombine)
    {
        PhysicMaterialCombine combine;
        if (GetPhysicCombine(nCombine, out combine))
        {
            m_eBallBounceCombine_TrickShot = combine;
        }
    }

    /// <summary>
    /// Maps an integer to a PhysicMaterialCombine value, accepting only the four named modes; any
    /// other integer returns false.
    /// </summary>
    public bool GetPhysicCombine(int nCombine, out PhysicMaterialCombine eCombine)
    {
        // The out value must be assigned on every path, so it starts at Average; callers should
        // check the return value and not use this default.
        eCombine = PhysicMaterialCombine.Average;
        switch (nCombine)
        {
            case (int)PhysicMaterialCombine.Average:
                eCombine = PhysicMaterialCombine.Average;
                return true;
            case (int)PhysicMaterialCombine.Maximum:
                eCombine = PhysicMaterialCombine.Maximum;
                return true;
            case (int)PhysicMaterialCombine.Minimum:
                eCombine = PhysicMaterialCombine.Minimum;
                return true;
            case (int)PhysicMaterialCombine.Multiply:
                eCombine = PhysicMaterialCombine.Multiply;
                return true;
        }

        return false;
    }

    /// <summary>
    /// Stored and read through the sAntiHackInt's Int member, so callers see a plain int.
    /// </summary>
    public int DefenderNormalCode
    {
        set
        {
            m_nDefenderNormalCode.Int = value;
        }
        get
        {
            return m_nDefenderNormalCode.Int;
        }
    }
    public int DefenderFallCode
    {
        set
        {
            m_nDefenderFallCode.Int = value;
        }
        get
        {
            return m_nDefenderFallCode.Int;
        }
    }
}
