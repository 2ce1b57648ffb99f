/*
 * Keeps the current game mode, UI mode and per-match values (rematch count, challenge and mission
 * group ids, event and all-in flags) in one lazily created object, and says which family a mode
 * belongs to. Callers set the mode with ChangeGameMode before asking the Is* predicates. Those
 * predicates only switch on the stored mode, except IsMatchingPin100, which also asks StageManager
 * about the stage type. GetEntryChipRate combines the rematch count with limits and growth rates
 * from ShardConfigInfo, picking the friend or non-friend pair through IsWithFriendGame.
 */
using UnityEngine;

public class GameManager
{
	private bool m_bIsAllInGame;
	private int m_nRematchCount;
	private int m_nCurMissionGroupID;
	private int m_nCurChallengeID;
	private bool m_bIsEventStage;
	private CommonDefine.GameMode m_gameMode;
	private static GameManager s_instance;
	/// <summary>
	/// Starts as Invalid until ChangeUIMode is called, while the game mode starts at the enum's
	/// default value.
	/// </summary>
	private CommonDefine.UIMode m_UIMode = CommonDefine.UIMode.Invalid;

	/// <summary>
	/// Created on first access with no locking. The object lives for the rest of the process, so
	/// its fields carry over from one game to the next unless callers reset them.
	/// </summary>
	public static GameManager Instance
	{
		get
		{
			if( s_instance == null )
			{
				s_instance = new GameManager();
			}

			return s_instance;
		}
	}

	public void ChangeGameMode(CommonDefine.GameMode mode)
	{
		m_gameMode = mode;
	}

	public void ChangeUIMode(CommonDefine.UIMode mode)
	{
		m_UIMode = mode;
	}

	/// <summary>
	/// The mode families overlap: PlayWithFriends is both a friend game and one-on-one, and
	/// TrickShotPlayWithFriends counts as friend, trick shot and new-obstacle.
	/// </summary>
	public bool IsWithFriendGame()
	{
		switch (m_gameMode)
		{
			case CommonDefine.GameMode.TrickShotPlayWithFriends:
			case CommonDefine.GameMode.PlayWithFriendMenu:
			case CommonDefine.GameMode.PlayWithFriends:
			case CommonDefine.GameMode.QuickfireWithFriends:
				return true;
			default:
				return false;
		}
	}

	public bool IsOneOnOne()
	{
		switch (m_gameMode)
		{
			case CommonDefine.GameMode.OneOnOne:
			case CommonDefine.GameMode.PlayWithFriends:
				return true;
			default:
				return false;
		}
	}

	public bool IsTrickShot()
	{
		switch (m_gameMode)
		{
			case CommonDefine.GameMode.TrickShot:
			case CommonDefine.GameMode.TrickShotPlayWithFriends:
				return true;
			default:
				return false;
		}
	}

	public bool IsSingleMode()
	{
		switch (m_gameMode)
		{
			case CommonDefine.GameMode.Single:
			case CommonDefine.GameMode.OffLineGame:
			case CommonDefine.GameMode.OfflineSaga:
			case CommonDefine.GameMode.ChallengeSaga:
				return true;
			default:
				return false;
		}
	}

	public bool IsNewObstacle()
	{
		switch (m_gameMode)
		{
			case CommonDefine.GameMode.TrickShot:
			case CommonDefine.GameMode.TrickShotPlayWithFriends:
			case CommonDefine.GameMode.OfflineSaga:
			case CommonDefine.GameMode.ChallengeSaga:
				return true;
			default:
				return false;
		}
	}

	public bool IsSagaMode()
	{
		switch (m_gameMode)
		{
			case CommonDefine.GameMode.ChallengeSaga:
			case CommonDefine.GameMode.OfflineSaga:
				return true;
			default:
				return false;
		}
	}

	public bool IsJackpotKing()
	{
		return CommonDefine.GameMode.MinigameJackpotKing == m_gameMode;
	}

	public bool IsQuickfire()
	{
		switch (m_gameMode)
		{
			case CommonDefine.GameMode.Quickfire:
			case CommonDefine.GameMode.QuickfireWithFriends:
				return true;
			default:
				return false;
		}
	}

	public bool IsTournament()
	{
		return CommonDefine.GameMode.Tournament == Instance.CurrentGameMode;
	}

	/// <summary>
	/// Tournament and MinigameRolltheBall are ruled out before the stage check, so they return
	/// false even on a Matching100 stage.
	/// </summary>
	public bool IsMatchingPin100()
	{
		if (m_gameMode == CommonDefine.GameMode.Tournament || m_gameMode == CommonDefine.GameMode.MinigameRolltheBall)
			return false;

		if (StageManager.Instance.EqualStageType(CommonDefine.StageType.Matching100))
			return true;

		return false;
	}

	/// <summary>
	/// Returns the growth rate while the rematch count is at most the limit, and 1 after that.
	/// Example with limit 3: rematch counts 0 to 3 give the growth rate, and count 4 gives 1.
	/// Friend games read the Friends* limit and rate, and other games read the plain ones.
	/// </summary>
	public int GetEntryChipRate()
	{
		bool isWithFriend = IsWithFriendGame();
		int rematchCount = m_nRematchCount;
		int limitCount = isWithFriend ? ShardConfigInfo.Instance.FriendsRebattleLimitGrowthCount : ShardConfigInfo.Instance.RebattleLimitGrowthCount;
		int growthRate = isWithFriend ? ShardConfigInfo.Instance.FriendsRebattleGrowthRate : ShardConfigInfo.Instance.RebattleGrowthRate;

		if (limitCount < rematchCount)
			return 1;

		return growthRate;
	}

	public CommonDefine.GameMode CurrentGameMode
	{
		get { return m_gameMode; }
	}

	public CommonDefine.UIMode CurrentUIMode
	{
		get { return m_UIMode; }
	}

	public int CurChallengeID
	{
		get { return m_nCurChallengeID; }
		set { m_nCurChallengeID = value; }
	}

	public int CurMissionGroupID
	{
		get { return m_nCurMissionGroupID; }
		set { m_nCurMissionGroupID = value; }
	}

	public bool IsEventStage
	{
		get { return m_bIsEventStage; }
		set { m_bIsEventStage = value; }
	}

	public int RematchCount
	{
		get { return m_nRematchCount; }
		set { m_nRematchCount = value; }
	}

	public bool IsAllInGame
	{
		get { return m_bIsAllInGame; }
		set { m_bIsAllInGame = value; }
	}
}
