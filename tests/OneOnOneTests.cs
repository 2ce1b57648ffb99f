using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The one-on-one match as the host runs it: from the main menu to the stage list, a stage picked, the ready phase joining
/// the stand-in game server's lane. The stand-in pairs no opponent, so the player is left waiting there.
/// </summary>
[Collection("Engine")]
public class OneOnOneTests : IDisposable
{
	const float Frame = 1f / 30f;
	readonly string oldDataFolder = EngineLoop.dataFolder;

	public OneOnOneTests()
	{
		EngineLoop.dataFolder = Path.Combine(Path.GetTempPath(), "one-on-one-tests-" + Guid.NewGuid().ToString("N"));
		EngineLoop.Reset();
		Host.StartServers(line => { });
		Host.BuildScene();
	}

	public void Dispose()
	{
		Host.StopServers();
		EngineLoop.Reset();
		EngineLoop.dataFolder = oldDataFolder;
	}

	[Fact]
	public void PickingAStageJoinsItsLaneWithTheEquippedBall()
	{
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 30f, Frame, true));

		// The stage list shows the 1-on-1 stages of New_RefStage.xts but the beginner stage: LosAngeles, id 2.
		Assert.Equal("tapped btnOneOnOne", Host.Command("tap btnOneOnOne"));
		PanelStageSelectStageSlot[] slots = null;
		Assert.True(EngineLoop.RunUntil(() => (slots = UnityEngine.Object.FindObjectsOfType<PanelStageSelectStageSlot>()).Length > 0, 5f, Frame, true));
		Assert.Equal(CommonDefine.GameMode.OneOnOne, GameManager.Instance.CurrentGameMode);
		Assert.Equal(new[] { 2 }, slots.Select(s => s.GetStageInfo().id));
		Assert.Equal("LosAngeles", slots[0].labelStageName.text);

		Assert.Equal("tapped btnSelectStage", Host.Command("tap btnSelectStage"));
		Assert.True(EngineLoop.RunUntil(() => BKNetwork.Instance.CurrentLaneState == BKNetwork.LaneState.WaitPlayer, 10f, Frame, true));

		// In the ready phase with the ball the login equipped, waiting in the lane of the picked stage.
		Assert.Equal(CommonDefine.Phase.GameReady, PhaseManager.Instance.CurrentPhase);
		Assert.Equal(1001, EquipmentManager.Instance.CurrentBallId);
		Assert.Equal(1001, BowlingPlayerManager.Instance.AllPlayers.Single(p => p.IsMine).BallId);
		Assert.Equal(2, StageManager.Instance.CurrentStageId);
		Assert.Equal(2, Host.game.waiting[Host.player.pid]);
	}
}
