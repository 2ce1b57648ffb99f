using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BKNetworkFrameworkCS;
using Facebook.Unity;
using StandInServers;
using UnityEngine;
using Nettention.Proud;
using UnBrokenSocket;
using Xunit;

/// <summary>Friends and the gift box from the main menu, answered by the stand-in game server.</summary>
[Collection("Engine")]
public class FriendsTests : StartedHost
{
	[Fact]
	public void APlayerFoundByNicknameAndInvitedIsAFriendOnceAccepted()
	{
		Account ace = Host.accounts.Register();
		ace.nickName = "AceBowler";
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 30f, Frame, true));

		Assert.Equal("tapped btnPlayWithFriends", Host.Command("tap btnPlayWithFriends"));
		Assert.Equal("tapped btnSearchNew", Host.Command("tap btnSearchNew"));
		Assert.Equal("typed inputSearch", Host.Command("type inputSearch acebow"));
		EngineLoop.Step(Frame);
		Assert.Equal("tapped btnSearch", Host.Command("tap btnSearch"));
		PanelPopupSearchNewPlayerSlot found = null;
		Assert.True(EngineLoop.RunUntil(() => (found = UnityEngine.Object.FindObjectOfType<PanelPopupSearchNewPlayerSlot>()) != null, 5f, Frame, true));
		Assert.Equal("AceBowler", found.lblUsername.text);

		// Invited: the game confirms the request; the stand-in player accepts it, and the server sends the new list.
		Assert.Equal("tapped btnAddFriends", Host.Command("tap btnAddFriends"));
		PanelPopupFail confirm = null;
		Assert.True(EngineLoop.RunUntil(() => (confirm = UnityEngine.Object.FindObjectOfType<PanelPopupFail>()) != null && confirm.labelAddFriendRequest.gameObject.activeInHierarchy, 5f, Frame, true));
		Assert.Equal("tapped btnOkCenter", Host.Command("tap btnOkCenter"));
		Assert.False(found.btnAddFriends.activeSelf);
		Assert.True(EngineLoop.RunUntil(() => FriendManager.Instance.FriendInfos.Any(f => f.uid == ace.uid && f.isAccept), 5f, Frame, true));
		Assert.True(Host.player.friends[ace.pid].accepted && ace.friends[Host.player.pid].accepted);
		// The friend list open under the search shows him at once.
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Split('\n').Any(l => l.Contains("panel PanelPlaywithFriends(Clone)") && l.Contains("[lblUsername] AceBowler")), 5f, Frame, true), Host.Look());
	}

	[Fact]
	public void AGiftReceivedAddsItsChipsAndLeavesTheBox()
	{
		Host.player.gifts.Add(new CGiftBoxInfo { i64GiftIdx = 7, rewardType = RewardType.Chip, i32ItemCnt = 500, strMessage = "Welcome back", dtExpireDate = DateTime.Now.AddDays(1) });
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 30f, Frame, true));

		Assert.Equal("tapped btnGiftBox", Host.Command("tap btnGiftBox"));
		PanelGiftSlot slot = null;
		Assert.True(EngineLoop.RunUntil(() => (slot = UnityEngine.Object.FindObjectsOfType<PanelGiftSlot>().FirstOrDefault(s => s.name != "m_originalSlot")) != null, 5f, Frame, true));
		Assert.Equal("x500", slot.m_LabelItemCount.text);
		Assert.Equal("tapped btnOpen", Host.Command("tap btnOpen"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelChip] 125,500 "), 5f, Frame, true));
		Assert.Equal(125500, Host.player.chip);
		Assert.Empty(Host.player.gifts);
		Assert.Equal(0, GiftBoxManager.Instance.GiftCount);
	}

	[Fact]
	public void AFriendsGiftInsideTheSendCoolDownIsCollectedWithoutSendingOneBack()
	{
		Account ace = Host.accounts.Register();
		Host.player.friends[ace.pid] = new Friendship { accepted = true };
		ace.friends[Host.player.pid] = new Friendship { accepted = true };
		Host.player.gifts.Add(new CGiftBoxInfo { i64GiftIdx = 9, rewardType = RewardType.Chip, i32ItemCnt = 100, strSenderUID = ace.uid, dtExpireDate = DateTime.Now.AddDays(1) });
		// Chips were sent to Ace an hour ago: the next send is due in 23 hours.
		Host.player.giftsSent.Add(new CGiftBoxHistory { rewardType = RewardType.Chip, strFriendUID = ace.uid, dtExpireDate = DateTime.Now.AddHours(23) });
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 30f, Frame, true));

		Assert.Equal("tapped btnGiftBox", Host.Command("tap btnGiftBox"));
		Assert.True(EngineLoop.RunUntil(() => UnityEngine.Object.FindObjectsOfType<PanelGiftSlot>().Any(s => s.name != "m_originalSlot"), 5f, Frame, true));
		Assert.False(GiftBoxManager.Instance.CanSendChip(ace.uid));
		Assert.Equal("tapped btnOpen", Host.Command("tap btnOpen"));
		Assert.True(EngineLoop.RunUntil(() => Host.player.chip == 125100, 5f, Frame, true));
		// Nothing went back to Ace: the game's own check kept the send for after the cool-down.
		Assert.Empty(ace.gifts);
		Assert.Single(Host.player.giftsSent);
	}

	/// <summary>The device's Facebook user, with a friend who plays (Ace, an account linked to his Facebook user) and one who does not, as the host gives them.</summary>
	static Account FacebookFriends()
	{
		Account ace = Host.accounts.Register();
		ace.nickName = "AceBowler";
		ace.facebookID = "fb-ace";
		FB.deviceUser = new StandInUser { id = "fb-me", name = "Me" };
		FB.friends = new List<StandInUser> { new StandInUser { id = ace.facebookID, name = ace.nickName, isAppUser = true }, new StandInUser { id = "fb-kim", name = "Kim" } };
		return ace;
	}

	/// <summary>From the main menu, the settings' Facebook login, back to the main menu.</summary>
	static void FacebookLogin()
	{
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 30f, Frame, true));
		Assert.Equal("tapped btnOption", Host.Command("tap btnOption"));
		Assert.Equal("tapped btnLogin", Host.Command("tap btnLogin"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelLogin] Settings_Login"), 5f, Frame, true), Host.Look());
		Assert.Equal("tapped btnBack", Host.Command("tap btnBack"));
	}

	[Fact]
	public void TheFacebookLoginFromTheSettingsLinksTheAccount()
	{
		FacebookFriends();
		FacebookLogin();
		Assert.Equal("fb-me", Host.player.facebookID);
		Assert.Contains("[labelName] Me", Host.Look());
	}

	[Fact]
	public void ChipsSentToTheFacebookFriendLandInItsBoxAndTheNextSendWaitsForTheCoolDown()
	{
		Account ace = FacebookFriends();
		FacebookLogin();
		Assert.Equal("tapped btnPlayWithFriends", Host.Command("tap btnPlayWithFriends"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[lblUsername] AceBowler"), 5f, Frame, true), Host.Look());

		// The message dialog confirmed, the chips go to Ace's box and the button turns to its cool-down.
		Assert.Equal("tapped btnSend", Host.Command("tap btnSend"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("panel PanelPopupChipNotice"), 5f, Frame, true), Host.Look());
		Assert.Equal(Host.player.uid, ace.gifts.Single(g => g.rewardType == RewardType.Chip && !g.bIsPester).strSenderUID);
		Assert.Equal("tapped m_btnClose", Host.Command("tap m_btnClose"));
		Assert.Equal("no active object named btnSend", Host.Command("tap btnSend"));

		// Opened again, the list asks the game's own check (the send history): still cooling down, no send button.
		Assert.Equal("tapped btnBack", Host.Command("tap btnBack"));
		Assert.Equal("tapped btnPlayWithFriends", Host.Command("tap btnPlayWithFriends"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[lblUsername] AceBowler"), 5f, Frame, true), Host.Look());
		Assert.Equal("no active object named btnSend", Host.Command("tap btnSend"));
		Assert.Single(ace.gifts);
	}

	[Fact]
	public void AGiftFromTheFacebookFriendIsOpenedItsChipsAddedAndOneSentBack()
	{
		Account ace = FacebookFriends();
		Host.player.gifts.Add(new CGiftBoxInfo { i64GiftIdx = 9, rewardType = RewardType.Chip, i32ItemCnt = 100, strSenderUID = ace.uid, dtExpireDate = DateTime.Now.AddDays(1) });
		FacebookLogin();

		Assert.Equal("tapped btnGiftBox", Host.Command("tap btnGiftBox"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[m_LabelName] AceBowler [m_LabelItemCount] x100"), 5f, Frame, true), Host.Look());
		Assert.Equal("tapped btnOpen", Host.Command("tap btnOpen"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelChip] 125,100 "), 5f, Frame, true), Host.Look());
		Assert.Equal(125100, Host.player.chip);
		Assert.DoesNotContain(Host.player.gifts, g => g.i64GiftIdx == 9);
		// The send-back went through the message dialog to Ace's box.
		Assert.Equal(Host.player.uid, ace.gifts.Single().strSenderUID);
	}

	[Fact]
	public void TheWonResultsTweetAndFeedArePostedAndPaidTheirRewards()
	{
		FacebookFriends();
		FacebookLogin();
		Host.game.standInAfter = 0.2;
		Host.game.standInThrowAfter = 0.1;
		Assert.Equal("tapped btnOneOnOne", Host.Command("tap btnOneOnOne"));
		Assert.True(EngineLoop.RunUntil(() => UnityEngine.Object.FindObjectsOfType<PanelStageSelectStageSlot>().Length > 0, 5f, Frame, true));
		Assert.Equal("tapped btnSelectStage", Host.Command("tap btnSelectStage"));
		Func<bool> myTurn = () => BowlingPlayerManager.Instance.CurrentPlayer != null && BowlingPlayerManager.Instance.CurrentPlayer.IsMine && !PrefabManager.Instance.bowlingBall.IsRoll;
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game, 10f, Frame, true), Host.Look());
		while (EngineLoop.RunUntil(() => myTurn() || PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.Game, 10f, Frame, true)
			&& PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game)
			Assert.StartsWith("phase: Game", Host.Command("throw 10"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("panel PanelWin"), 5f, Frame, true), Host.Look());
		EngineLoop.RunUntil(null, 0.5f, Frame, true);
		long chip = Host.player.chip;

		// Twitter: the first tap signs in (the login dialog), the second posts; the feed is posted on Facebook. Each post's reward is
		// New_RefPeriodicReward's row of its type (TwitterFeed, FacebookFeed: 500 chips each).
		Assert.Equal("tapped btnTWShare", Host.Command("tap btnTWShare"));
		Assert.Equal("tapped btnTWShare", Host.Command("tap btnTWShare"));
		Assert.Equal("no active object named btnTWShare", Host.Command("tap btnTWShare"));
		Assert.Equal("tapped btnFBShare", Host.Command("tap btnFBShare"));
		Assert.Equal("no active object named btnFBShare", Host.Command("tap btnFBShare"));
		EngineLoop.RunUntil(null, 1f, Frame, true);
		Assert.True(EngineLoop.RunUntil(() => Host.player.chip == chip + 1000, 5f, Frame, true));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelChip] " + (chip + 1000).ToString("N0")), 3f, Frame, true), Host.Look());
	}

	/// <summary>Ace, a friend on both sides, with no client on line: the stand-in answers for him.</summary>
	static Account AFriend()
	{
		Account ace = Host.accounts.Register();
		ace.nickName = "AceBowler";
		Host.player.friends[ace.pid] = new Friendship { accepted = true };
		ace.friends[Host.player.pid] = new Friendship { accepted = true };
		return ace;
	}

	/// <summary>From the main menu, Ace challenged on the first stage of the list (LosAngeles, stage 2: entry 100, prize 190, 10 frames).</summary>
	static void Challenge()
	{
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 30f, Frame, true));
		Assert.Equal("tapped btnPlayWithFriends", Host.Command("tap btnPlayWithFriends"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[lblUsername] AceBowler"), 5f, Frame, true), Host.Look());
		Assert.Equal("tapped btnChallenge", Host.Command("tap btnChallenge"));
		Assert.True(EngineLoop.RunUntil(() => UnityEngine.Object.FindObjectsOfType<PanelStageSelectStageSlot>().Length > 0, 5f, Frame, true));
		Assert.Equal("tapped btnSelectStage", Host.Command("tap btnSelectStage"));
	}

	[Fact]
	public void AFriendChallengedAcceptsAndTheBattleIsPlayedToItsResult()
	{
		Host.game.standInThrowAfter = 0.1;
		// The day's mission pinned (mission 1 of New_RefMission: two strikes, 1,000 chips), as the one-on-one match's test does.
		Host.player.missionDay = DateTime.Today;
		Host.player.missionID = 1;
		Account ace = AFriend();
		Challenge();

		// Ace can pay the entry fee and is free: he accepts, and the two play the stage's lane, the challenger first.
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game, 10f, Frame, true), Host.Look());
		GameServer.MatchLane lane = Host.game.LaneOf(Host.player);
		Assert.Equal(new[] { Host.player, ace }, lane.seats.Select(s => s.account));
		Assert.Equal(2, lane.stageID);
		Assert.Equal(CommonDefine.GameMode.PlayWithFriends, GameManager.Instance.CurrentGameMode);
		Assert.Equal(900, ace.chip);

		// Strikes until the game ends, Ace's drawn throws between them.
		Func<bool> myTurn = () => BowlingPlayerManager.Instance.CurrentPlayer != null && BowlingPlayerManager.Instance.CurrentPlayer.IsMine && !PrefabManager.Instance.bowlingBall.IsRoll;
		while (EngineLoop.RunUntil(() => myTurn() || PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.Game, 10f, Frame, true)
			&& PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game)
			Assert.StartsWith("phase: Game", Host.Command("throw 10"));
		Assert.Equal(CommonDefine.Phase.GameResult, PhaseManager.Instance.CurrentPhase);
		Assert.Contains("panel PanelWin", Host.Look());
		Assert.Contains("[labelName] AceBowler", Host.Look());

		// The winner took the prize from the stakes (and the mission's chips); the battle counts on both friendships.
		Assert.Equal(125000 - 100 + 190 + 1000, Host.player.chip);
		Assert.Equal(900, ace.chip);
		Assert.Equal(1, Host.player.friends[ace.pid].wins);
		Assert.Equal(1, ace.friends[Host.player.pid].losses);
	}

	[Fact]
	public void AFriendWhoCannotPayTheEntryFeeRefusesTheChallenge()
	{
		Account ace = AFriend();
		ace.chip = 60;
		Challenge();

		// The stand-in friend refuses (60 chips < entry 100): the game's own "friend busy" popup, no lane, no chips taken.
		PanelPopupFail busy = null;
		Assert.True(EngineLoop.RunUntil(() => (busy = UnityEngine.Object.FindObjectOfType<PanelPopupFail>()) != null && busy.labelFriendBusy.gameObject.activeInHierarchy, 5f, Frame, true), Host.Look());
		Assert.Equal("PopupFail_LabelSorry", busy.labelFriendBusy.text);
		Assert.Null(Host.game.LaneOf(Host.player));
		Assert.Equal(125000, Host.player.chip);
		Assert.Equal(60, ace.chip);
	}

	[Fact]
	public void AChallengeFromAFriendOnLineShowsInTheChallengeUIAndAcceptedOpensTheLane()
	{
		Account ace = AFriend();
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 30f, Frame, true));

		// Ace's own client, made as BKNetwork makes it, logs in to the game server and challenges the player on stage 2;
		// it answers ready when the lane asks, as its game would. Its frames run with the host's.
		Client aceClient = new Client();
		BowlingKingC2GSProxy aceProxy = new BowlingKingC2GSProxy(aceClient);
		BowlingKingGS2CStub aceStub = new BowlingKingGS2CStub(aceClient);
		bool joined = false, loggedIn = false, challenged = false, started = false;
		aceClient.OnJoinServerComplete += info => joined = true;
		aceStub.RequestLoginAck = (remote, rmiContext, bResult, info, progress, serverTime, bIsViewAD, extra) => loggedIn = bResult;
		aceStub.JoinFriendBattleAck = (remote, rmiContext, bResult, nErrorCode) => challenged = bResult;
		aceStub.ReadyToStartReq = delegate { return aceProxy.ReadyToStartAck(HostID.HostID_Server, RmiContext.SecureReliableSend, ace.pid, true); };
		aceStub.NotifyStartGame = delegate { return started = true; };
		ConnectionParam param = new ConnectionParam();
		param.attachProxy = aceProxy;
		param.attachStub = aceStub;
		param.param.serverIP = "127.0.0.1";
		param.param.serverPort = (ushort)Host.game.Port;
		bool pumped(Func<bool> done) => EngineLoop.RunUntil(() => { aceClient.FrameMove(); return done(); }, 5f, Frame, true);
		try
		{
			Assert.True(aceClient.Connection(param));
			Assert.True(pumped(() => joined));
			aceProxy.RequestLoginVer2(HostID.HostID_Server, RmiContext.SecureReliableSend, ace.uid, ace.token, true);
			Assert.True(pumped(() => loggedIn));
			aceProxy.JoinFriendBattleReq(HostID.HostID_Server, RmiContext.SecureReliableSend, Host.player.uid, Host.player.pid, 2, true);
			Assert.True(pumped(() => challenged));

			// The player's ChallengeUI shows Ace's challenge and the stage's prize.
			PanelChallengeAccept accept = null;
			Assert.True(pumped(() => (accept = UnityEngine.Object.FindObjectOfType<PanelChallengeAccept>()) != null && accept.gameObject.activeInHierarchy), Host.Look());
			Assert.True(ChallengeUI.Instance.IsOpen);
			Assert.Equal("AceBowler challenges you!", accept.labelWantChallenge.text);
			Assert.Equal("190", accept.labelPrize.text);

			// Accepted: the stage's lane opens for both, the challenger first, and both pay the entry fee.
			Assert.Equal("tapped btnAccept", Host.Command("tap btnAccept"));
			Assert.True(pumped(() => started && PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game), Host.Look());
			GameServer.MatchLane lane = Host.game.LaneOf(Host.player);
			Assert.Equal(new[] { ace, Host.player }, lane.seats.Select(s => s.account));
			Assert.Equal(2, lane.stageID);
			Assert.Equal(CommonDefine.GameMode.PlayWithFriends, GameManager.Instance.CurrentGameMode);
			Assert.Equal(125000 - 100, Host.player.chip);
			Assert.Equal(1000 - 100, ace.chip);
		}
		finally
		{
			aceClient.Close();
			aceClient.FrameMove();
		}
	}
}
