/*
 * Prepares an offline game. It initializes pin assets and network objects, clears the players and
 * registers a guest player built from the default ball, pin and lane IDs with zeroed statistics.
 * It then readies the hurdles, question boxes and rail, and starts the hurdle manager with start
 * frame 0 for slots 1 to 5. Half a second later it changes to the OfflineGame phase, which reads
 * the current player registered here.
 */
using System.Collections.Generic;
using UnityEngine;

public class PhaseOfflineGameReady : PhaseBase
{
    // 레일
    public BowlingRail bowlingRail { get { return PrefabManager.Instance.bowlingRail; } }
    // 엔티티
    public BowlingNetworkObjects bowlingNetworkObjects { get { return PrefabManager.Instance.bowlingNetworkObjects; } }
   

	public PhaseOfflineGameReady() : base()
	{
	}
    
	protected override void OnInit()
	{
	}

	protected override void OnEnter()
	{
        BowlingPinAssetManager.Instance.Init();
        bowlingNetworkObjects.Init(true);

        BowlingPlayerManager.Instance.Clear();

        // The rail is handed to the hurdle manager before ReadyGame.
        HurdleManager.Instance.SetBowlingRail(bowlingRail);
        HurdleManager.Instance.ReadyGame();

        QuestionBoxManager.Instance.ReadyGame();

        // 기본 아바타 정보 등록. (게스트로 플레이할 때)
        BowlingPlayerManager.Instance.SetPlayerInfo(
            false, 
            AccountManager.Instance.UID,
            AccountManager.Instance.PID, 
            AccountManager.Instance.Level, 
            0, 
            AccountManager.Instance.UID, 
            0L, 
            string.Empty, 
            ShardConfigInfo.Instance.DefalutBallID,
            ShardConfigInfo.Instance.DefalutPinID,
            ShardConfigInfo.Instance.DefalutLaneID,
            0, 
            0, 
            0, 
            0, 
            0, 
            0L, 
            false, 
            string.Empty, 
            0, 
            0, 
            0L, 
            false, 
            0, 
            0,
            AccountManager.Instance.ActorID, 
            0, 
            0, 
            0, 
            0, 
            0, 
            0, 
            0, 
            0); 
             
        // The rail is readied only after the guest player exists.
        bowlingRail.ReadyGame();

        BowlingPlayerManager.Instance.PlayGame(true, 0L);
        BowlingGameSystem.Instance.SetCurrentGameChip(0L, 0L, 0L);

        // Keys 1 to 5 each start at frame 0. Add throws on a duplicate key, so each slot may
        // appear only once.
        Dictionary<byte, int> playerStartFrameList = new Dictionary<byte, int>();

        {
            playerStartFrameList.Add((byte)1, 0);
        }
        {
            playerStartFrameList.Add((byte)2, 0);
        }
        {
            playerStartFrameList.Add((byte)3, 0);
        }
        {
            playerStartFrameList.Add((byte)4, 0);
        }
        {
            playerStartFrameList.Add((byte)5, 0);
        }

        HurdleManager.Instance.StartGame(playerStartFrameList);

        // Invoked by method name after 0.5 seconds, so renaming PlayGame breaks the delayed phase
        // change without a compile error.
        Invoke("PlayGame", 0.5f);
	}
		
	protected override void OnLeave(CommonDefine.Phase phase)
	{
	}

	void PlayGame()
	{
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.OfflineGame);
	}
}
