/*
 * Keeps the lane's players in one lazily created shared instance. SetPlayerInfo adds a player per
 * PID or updates the existing one, and each new player's score board is sized by GetMaxFrame.
 * PlayGame resets every board and moves the local player to the front or back of the list.
 * NextPlayer then walks that list in a cycle, skipping players marked out, who stay listed for
 * AllPlayers. Per-PID events (rematch, chat, chip, lane) go to the matching player and are ignored
 * for an unknown PID.
 */
using System.Collections.Generic;
using BKNetworkFrameworkCS;

/// <summary>
/// 레인의 플레이어 목록과 투구 순서. AllPlayers keeps players who left (IsOut) so the result can
/// show them; Players and the turn order skip them.
/// </summary>
public class BowlingPlayerManager
{
    static BowlingPlayerManager s_instance = null;

    /// <summary>
    /// List order is the throwing order after PlayGame; m_currentIndex points into it.
    /// </summary>
    List<BowlingPlayer> m_players = new List<BowlingPlayer>();
    /// <summary>
    /// Index of the player whose turn it is; Clear and PlayGame set it back to 0.
    /// </summary>
    int m_currentIndex = 0;

    public static BowlingPlayerManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new BowlingPlayerManager();
            }
            return s_instance;
        }
    }

    /// <summary>
    /// List.ToArray builds a new array on each call, so changing the array leaves the list as it
    /// is.
    /// </summary>
    public BowlingPlayer[] AllPlayers { get { return m_players.ToArray(); } }

    public BowlingPlayer[] Players
    {
        get { return m_players.FindAll(player => player.IsOut == false).ToArray(); }
    }

    public BowlingPlayer CurrentPlayer
    {
        // Yields null on an empty list, since index 0 is then out of range.
        get { return (m_currentIndex >= 0 && m_currentIndex < m_players.Count) ? m_players[m_currentIndex] : null; }
    }

    /// <summary>
    /// True when no other player is a person, so nothing needs to go over the network.
    /// </summary>
    public bool IsAllAutoPlayer
    {
        get
        {
            foreach (BowlingPlayer player in m_players)
            {
                // The local player and auto players never make this false, and an empty list gives
                // true.
                if (player.IsMine == false && player.IsAutoPlayer == false) return false;
            }
            return true;
        }
    }

    public void Clear()
    {
        m_players.Clear();
        m_currentIndex = 0;
    }

    BowlingPlayer GetPlayer(int pid)
    {
        // Returns the first match or null; the private SetPlayerInfo updates an existing PID
        // instead of adding a second player.
        return m_players.Find(player => player.PID == pid);
    }

    /// <summary>
    /// Adds the player, or updates the profile of the one with this PID (its score is kept).
    /// </summary>
    public void SetPlayerInfo(bool isAutoPlayer, string uid, int pid, int level, int exp, string name, long chip, string countryCode,
        int ballId, int pinId, int laneId, int interiorID, int winCount, int playCount, int currentWinStreak, int maxWinStreak,
        long totalWinningChip, bool isFacebookLogin, string facebookId, byte rankingTier, int ranking, long rankingScore,
        bool isNationalPlayer, int mainLeagueID, int subLeagueID, int actorID,
        int tournamentPlayCnt, int tournamentWonCnt, int trickShotPlayCnt, int trickShotWonCnt,
        int quickFirePlayCnt, int quickFireWonCnt, int pin100PlayCnt, int pin100WonCnt)
    {
        // The shared core adds or updates the profile, then all four per-mode records are set from
        // the arguments.
        BowlingPlayer player = SetPlayerInfo(isAutoPlayer, uid, pid, level, exp, name, chip, countryCode, ballId, pinId, laneId, interiorID,
            winCount, playCount, currentWinStreak, maxWinStreak, totalWinningChip, isFacebookLogin, facebookId, rankingTier, mainLeagueID, actorID);
        player.SetModeRecord(tournamentPlayCnt, tournamentWonCnt, trickShotPlayCnt, trickShotWonCnt, quickFirePlayCnt, quickFireWonCnt, pin100PlayCnt, pin100WonCnt);
    }

    /// <summary>
    /// Tournament rival: only the tournament record is known.
    /// </summary>
    public void SetPlayerInfo(bool isAutoPlayer, string uid, int pid, int level, int exp, string name, long chip, string countryCode,
        int ballId, int pinId, int laneId, int interiorID, int winCount, int playCount, int currentWinStreak, int maxWinStreak,
        long totalWinningChip, bool isFacebookLogin, string facebookId, byte rankingTier, int ranking, long rankingScore,
        bool isNationalPlayer, int mainLeagueID, int subLeagueID, int actorID, int tournamentPlayCnt, int tournamentWonCnt)
    {
        BowlingPlayer player = SetPlayerInfo(isAutoPlayer, uid, pid, level, exp, name, chip, countryCode, ballId, pinId, laneId, interiorID,
            winCount, playCount, currentWinStreak, maxWinStreak, totalWinningChip, isFacebookLogin, facebookId, rankingTier, mainLeagueID, actorID);
        // The trick-shot, quick-fire and 100-pin counts are passed as 0.
        player.SetModeRecord(tournamentPlayCnt, tournamentWonCnt, 0, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Tournament rival with the per-mode records of the profile.
    /// </summary>
    public void SetPlayerInfo(bool isAutoPlayer, string uid, int pid, int level, int exp, string name, long chip, string countryCode,
        int ballId, int pinId, int laneId, int interiorID, int winCount, int playCount, int currentWinStreak, int maxWinStreak,
        long totalWinningChip, bool isFacebookLogin, string facebookId, byte rankingTier, int ranking, long rankingScore,
        bool isNationalPlayer, int mainLeagueID, int subLeagueID, int actorID, List<CGameRecordForProfile> listGameRecord)
    {
        BowlingPlayer player = SetPlayerInfo(isAutoPlayer, uid, pid, level, exp, name, chip, countryCode, ballId, pinId, laneId, interiorID,
            winCount, playCount, currentWinStreak, maxWinStreak, totalWinningChip, isFacebookLogin, facebookId, rankingTier, mainLeagueID, actorID);

        // Counts are indexed by mode number, and several records of one mode are summed: two
        // Tournament records with 3 and 2 wins give won[Tournament] = 5.
        int[] won = new int[(int)BowlingKingCommon.eGameMode.Num];
        int[] played = new int[(int)BowlingKingCommon.eGameMode.Num];
        // A null list leaves every count at 0.
        if (listGameRecord != null)
        {
            foreach (CGameRecordForProfile record in listGameRecord)
            {
                // btGameMode is a byte, so it is never negative and only the upper bound needs a
                // check.
                if (record.btGameMode < won.Length)
                {
                    won[record.btGameMode] += record.i32TotalWinCnt;
                    played[record.btGameMode] += record.i32TotalPlayCnt;
                }
            }
        }
        // Only these four modes reach SetModeRecord; counts summed for any other mode are not
        // used.
        int tournament = (int)BowlingKingCommon.eGameMode.Tournament;
        int trickShot = (int)BowlingKingCommon.eGameMode.TrickShotBattle;
        int quickFire = (int)BowlingKingCommon.eGameMode.QuickFire;
        int pin100 = (int)BowlingKingCommon.eGameMode.PinExpansionBattle;
        player.SetModeRecord(played[tournament], won[tournament], played[trickShot], won[trickShot],
            played[quickFire], won[quickFire], played[pin100], won[pin100]);
    }

    /// <summary>
    /// ranking, rankingScore, isNationalPlayer and subLeagueID from the public overloads are not
    /// among this method's parameters.
    /// </summary>
    BowlingPlayer SetPlayerInfo(bool isAutoPlayer, string uid, int pid, int level, int exp, string name, long chip, string countryCode,
        int ballId, int pinId, int laneId, int interiorID, int winCount, int playCount, int currentWinStreak, int maxWinStreak,
        long totalWinningChip, bool isFacebookLogin, string facebookId, byte rankingTier, int mainLeagueID, int actorID)
    {
        BowlingPlayer player = GetPlayer(pid);
        if (player == null)
        {
            // The board gets the frame count of the game current at join time; PlayGame passes the
            // count again when play starts.
            player = new BowlingPlayer(pid, GetMaxFrame());
            m_players.Add(player);
        }
        player.SetInfo(isAutoPlayer, uid, level, exp, name, chip, countryCode, ballId, pinId, laneId, interiorID, winCount, playCount,
            currentWinStreak, maxWinStreak, totalWinningChip, isFacebookLogin, facebookId, rankingTier, mainLeagueID, actorID);
        return player;
    }

    /// <summary>
    /// Frames of the game about to be played: the tournament stage's, else the current stage's.
    /// </summary>
    static int GetMaxFrame()
    {
        // Tournament stage first, then the current stage if its maxFrame is positive, else
        // BowlingDefine.maxFrame; a stage with maxFrame 0 falls through to the default.
        if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Tournament
            && TournamentManager.Instance != null && TournamentManager.Instance.CurTournamentStageInfo != null)
        {
            return TournamentManager.Instance.CurTournamentStageInfo.nFrameCnt;
        }

        StageInfo stageInfo = StageManager.Instance.CurrentStageInfo;
        if (stageInfo != null && stageInfo.maxFrame > 0)
        {
            return stageInfo.maxFrame;
        }
        return BowlingDefine.maxFrame;
    }

    /// <summary>
    /// 게임 시작: fresh boards for everyone and the throwing order, the local player first or last.
    /// </summary>
    public void PlayGame(bool isMineFirst, long entryChip)
    {
        int maxFrame = GetMaxFrame();
        foreach (BowlingPlayer player in m_players)
        {
            player.PlayGame(maxFrame, entryChip);
        }

        // Only the first IsMine player is moved; the others keep their relative order.
        BowlingPlayer mine = m_players.Find(player => player.IsMine);
        if (mine != null)
        {
            m_players.Remove(mine);
            if (isMineFirst)
                m_players.Insert(0, mine);
            else
                m_players.Add(mine);
        }
        // The first throw goes to index 0, which is the local player only when isMineFirst.
        m_currentIndex = 0;
    }

    public void NextPlayer()
    {
        int count = m_players.Count;
        // Starts after the current index and wraps, checking the current player last, so a lone
        // remaining player keeps the turn. With 3 players, current 2 and player 0 out, index 0 is
        // skipped and 1 is chosen. If all are out the index stays; an empty list skips the loop,
        // so there is no modulo by zero.
        for (int i = 1; i <= count; i++)
        {
            int index = (m_currentIndex + i) % count;
            if (m_players[index].IsOut == false)
            {
                m_currentIndex = index;
                return;
            }
        }
    }

    public void EndGame(bool isClear)
    {
        foreach (BowlingPlayer player in m_players)
        {
            player.Stop();
        }
        // Without isClear the players and turn index are kept.
        if (isClear)
        {
            Clear();
        }
    }

    public void InitExtraScore()
    {
        foreach (BowlingPlayer player in m_players)
        {
            player.InitExtraScore();
        }
    }

    /// <summary>
    /// 상대가 레인을 나갔다.
    /// </summary>
    public void OutPlayer()
    {
        // Every player other than the local one is marked out, and all of them remain in
        // AllPlayers.
        foreach (BowlingPlayer player in m_players)
        {
            if (player.IsMine == false)
            {
                player.Out();
            }
        }
    }

    public void ReMatch(int pid, bool isAllIn)
    {
        BowlingPlayer player = GetPlayer(pid);
        if (player != null) player.ReMatch(isAllIn);
    }

    public void Chat(int pid)
    {
        BowlingPlayer player = GetPlayer(pid);
        if (player != null) player.Chat();
    }

    public void ChangeChip(int pid, long chip)
    {
        BowlingPlayer player = GetPlayer(pid);
        if (player != null) player.ChangeChip(chip);
    }

    public void ChangeLane(int pid, int laneId)
    {
        BowlingPlayer player = GetPlayer(pid);
        if (player == null) return;

        player.ChangeLane(laneId);
        // Only the player whose turn it is has the new lane applied right away.
        if (player == CurrentPlayer)
        {
            player.SetPlayerLane();
        }
    }
}
