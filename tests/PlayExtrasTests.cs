using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The extras of a one-on-one match against a stand-in: an item used and one bought for cash (New_RefInGameShop), a chat line and
/// the stand-in's answer, and the experience and level a won game gives (the stage's Exp, New_RefActorLevelInfo).
/// </summary>
[Collection("Engine")]
public class PlayExtrasTests : StartedHost
{
	public PlayExtrasTests() : base(false)
	{
		Host.game.standInAfter = 0.2;
		Host.game.standInThrowAfter = 0.1;
	}

	static bool MyTurn()
	{
		BowlingPlayer current = BowlingPlayerManager.Instance.CurrentPlayer;
		return current != null && current.IsMine && !PrefabManager.Instance.bowlingBall.IsRoll;
	}

	/// <summary>From the main menu onto LosAngeles (stage 2, Exp 20) against a stand-in, to the player's first turn.</summary>
	static void ToMyTurn()
	{
		ToMainmenu();
		Host.Command("tap btnOneOnOne");
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap btnSelectStage") == "tapped btnSelectStage", 5f, Frame, true));
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game && MyTurn(), 15f, Frame, true), Host.Look());
	}

	[Fact]
	public void AnItemOwnedIsUsedAndOneBoughtForCashOnTheNextTurn()
	{
		Host.player.items[(int)CommonDefine.InGameItem.SizeUp] = 1;
		ToMyTurn();
		Assert.Contains("[labelCount] 1", Host.Look());
		Assert.Equal("tapped btnUse", Host.Command("tap panelGameTopItemBtn0/btnUse"));
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("[labelCount] 1"), 5f, Frame, true), Host.Look());
		Assert.Equal(0, Host.player.items[(int)CommonDefine.InGameItem.SizeUp]);

		// None left: the buy popup, and the Size Up bought for its 5 cash and used.
		Host.Command("throw 3");
		Assert.True(EngineLoop.RunUntil(MyTurn, 10f, Frame, true));
		Assert.Equal("tapped btnUse", Host.Command("tap panelGameTopItemBtn0/btnUse"));
		Assert.Contains("[labelCash] 5", Host.Look());
		Assert.Equal("tapped btnBuy", Host.Command("tap btnBuy"));
		Assert.True(EngineLoop.RunUntil(() => AccountManager.Instance.Cash == 35, 5f, Frame, true));
		Assert.Equal(35, Host.player.cash);
		Assert.Equal(0, Host.player.items[(int)CommonDefine.InGameItem.SizeUp]);
	}

	[Fact]
	public void AChatLineShowsInTheSendersBubbleAndTheStandInsAnswerInTheRivals()
	{
		Host.game.standInChatChance = 1;
		ToMyTurn();
		Assert.Equal("tapped btnChat", Host.Command("tap panelGameTopPlayerMy/btnChat"));
		Assert.Equal("tapped 003", Host.Command("tap panelChatSelect/uiGrid/003"));
		PanelGameTop top = UnityEngine.Object.FindObjectOfType<PanelGameTop>();
		Assert.True(EngineLoop.RunUntil(() => top.panelGameTopPlayerMy.panelChat.labelChat.text == "Game_Chat_3", 5f, Frame, true));
		Assert.True(EngineLoop.RunUntil(() => top.panelGameTopPlayerRival.panelChat.gameObject.activeInHierarchy, 5f, Frame, true));
		Assert.StartsWith("Game_Chat_", top.panelGameTopPlayerRival.panelChat.labelChat.text);
	}

	[Fact]
	public void AWonGameRaisesTheExperienceAndOverTheThresholdTheLevelWithItsPopup()
	{
		// Level 12's threshold is 1,200: 20 more go past it to level 13 (its reward 6,500 chips).
		Host.player.exp = 1190;
		ToMyTurn();
		while (PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game)
		{
			Host.Command("throw 10");
			EngineLoop.RunUntil(() => MyTurn() || PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.Game, 10f, Frame, true);
		}
		Assert.True(BowlingGameSystem.Instance.IsLastWin);
		Assert.Equal(13, Host.player.level);
		Assert.Equal(10, Host.player.exp);
		// The prize, the new level's reward and the day's mission (the first of the day, cleared by the perfect game: 1,000).
		Assert.Equal(125000 - 100 + 190 + 6500 + 1000, Host.player.chip);
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("panel PanelPopupLevelUp(Clone): [labelLevel] 13"), 10f, Frame, true), Host.Look());
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelExp] +20 EXP"), 5f, Frame, true), Host.Look());
	}
}
