using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BKNetworkFrameworkCS;
using StandInServers;
using UnityEngine;
using Nettention.Proud;
using UnBrokenSocket;
using Xunit;

/// <summary>Friends and the gift box from the main menu, answered by the stand-in game server.</summary>
[Collection("Engine")]
public class FriendsTests : StartedHost
{
	public FriendsTests() : base(false) { }

	static bool Shows(string text)
	{
		EngineLoop.Step(Frame);
		return EngineLoop.RunUntil(() => Host.Look().Contains(text), 5f, Frame, true);
	}

	/// <summary>Strikes on each of the player's turns (out of turn the ball does not roll) until the game is over, then its result.</summary>
	static void StrikesToTheResult()
	{
		Assert.True(EngineLoop.RunUntil(() => Host.Command("throw 10") != "no game is on", 15f, Frame, true), Host.Look());
		Assert.True(EngineLoop.RunUntil(() => Host.Command("throw 10") == "no game is on", 90f, Frame, true), Host.Look());
		Assert.True(Shows("panel PanelWin"), Host.Look());
	}

	[Fact]
	public void APlayerFoundByNicknameAndInvitedIsAFriendOnceAccepted()
	{
		Account ace = Host.accounts.Register();
		ace.nickName = "AceBowler";
		ToMainmenu();

		Assert.Equal("tapped btnPlayWithFriends", Host.Command("tap btnPlayWithFriends"));
		Assert.Equal("tapped btnSearchNew", Host.Command("tap btnSearchNew"));
		Assert.Equal("typed inputSearch", Host.Command("type inputSearch acebow"));
		EngineLoop.Step(Frame);
		Assert.Equal("tapped btnSearch", Host.Command("tap btnSearch"));
		Assert.True(Shows("panel PanelPopupSearchNew(Clone): [lblUsername] AceBowler"), Host.Look());

		// Invited: the game confirms the request; the stand-in player accepts it, and the friend list open under the search shows him.
		Assert.Equal("tapped btnAddFriends", Host.Command("tap btnAddFriends"));
		Assert.True(Shows("[labelAddFriendRequest]"), Host.Look());
		Assert.Equal("tapped btnOkCenter", Host.Command("tap btnOkCenter"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Split('\n').Any(l => l.Contains("panel PanelPlaywithFriends(Clone)") && l.Contains("[lblUsername] AceBowler")), 5f, Frame, true), Host.Look());
		Assert.True(Host.player.friends[ace.pid].accepted && ace.friends[Host.player.pid].accepted);
	}

	[Fact]
	public void AGiftReceivedAddsItsChipsAndLeavesTheBox()
	{
		Host.player.gifts.Add(new CGiftBoxInfo { i64GiftIdx = 7, rewardType = RewardType.Chip, i32ItemCnt = 500, strMessage = "Welcome back", dtExpireDate = DateTime.Now.AddDays(1) });
		ToMainmenu();

		Assert.Equal("tapped btnGiftBox", Host.Command("tap btnGiftBox"));
		Assert.True(Shows("[m_LabelDesc] Welcome back [m_LabelItemCount] x500"), Host.Look());
		Assert.Equal("tapped btnOpen", Host.Command("tap btnOpen"));
		Assert.True(Shows("[labelChip] 125,500 "), Host.Look());
		Assert.Equal(125500, Host.player.chip);
		Assert.Empty(Host.player.gifts);
		Assert.Equal("tapped btnOk", Host.Command("tap btnOk"));
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("panel PanelPopupGiftbox"), 5f, Frame, true), Host.Look());
	}

	/// <summary>From the main menu, the settings' Facebook login (the host's device user; his friend Pal plays), back to the main menu; Pal's account.</summary>
	static Account FacebookLogin()
	{
		ToMainmenu();
		Assert.Equal("tapped btnOption", Host.Command("tap btnOption"));
		Assert.Equal("tapped btnLogin", Host.Command("tap btnLogin"));
		Assert.True(Shows("[labelLogin] Settings_Login"), Host.Look());
		Assert.Equal("tapped btnBack", Host.Command("tap btnBack"));
		return Host.accounts.All().Single(account => account.nickName == "Pal");
	}

	[Fact]
	public void TheFacebookLoginFromTheSettingsLinksTheAccount()
	{
		FacebookLogin();
		Assert.Equal("fb-bowler", Host.player.facebookID);
		Assert.Contains("[labelName] Bowler", Host.Look());
	}

	[Fact]
	public void ChipsSentToTheFacebookFriendComeBackAsHisGiftOpenedWithoutASecondSend()
	{
		Account pal = FacebookLogin();
		Assert.Equal("tapped btnPlayWithFriends", Host.Command("tap btnPlayWithFriends"));
		Assert.True(Shows("[lblUsername] Pal"), Host.Look());

		// The message dialog confirmed, the chips go to Pal's box and the button turns to its cool-down.
		Assert.Equal("tapped btnSend", Host.Command("tap btnSend"));
		Assert.True(Shows("panel PanelPopupChipNotice"), Host.Look());
		Assert.Equal(Host.player.uid, pal.gifts.Single().strSenderUID);
		Assert.Equal("tapped m_btnClose", Host.Command("tap m_btnClose"));
		Assert.Equal("no active object named btnSend", Host.Command("tap btnSend"));

		// Pal sends chips back; opened inside the cool-down, the game's own check (the send history) sends none again.
		Assert.Equal("tapped btnBack", Host.Command("tap btnBack"));
		Assert.True(EngineLoop.RunUntil(() => Host.player.gifts.Count == 1, 5f, Frame, true));
		Assert.Equal("tapped btnGiftBox", Host.Command("tap btnGiftBox"));
		Assert.True(Shows("[m_LabelName] Pal [m_LabelItemCount] x100"), Host.Look());
		Assert.Equal("tapped btnOpen", Host.Command("tap btnOpen"));
		Assert.True(Shows("[labelChip] 125,100 "), Host.Look());
		Assert.Equal(125100, Host.player.chip);
		EngineLoop.RunFor(1.5f);
		Assert.Single(pal.gifts);
	}

	[Fact]
	public void TheFacebookFriendWhoDoesNotPlayIsInvitedAndCountedAsInvited()
	{
		FacebookLogin();
		Assert.Equal("tapped btnPlayWithFriends", Host.Command("tap btnPlayWithFriends"));
		Assert.True(Shows("[lblUsername] Sam"), Host.Look());

		// The invite dialog confirmed, Sam's slot goes; the invite list's invite to all then finds him invited already.
		Assert.Equal("tapped btnInvite", Host.Command("tap invite-fb-sam/btnInvite"));
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("[lblUsername] Sam"), 5f, Frame, true), Host.Look());
		Assert.Equal("tapped btnInvite", Host.Command("tap PanelPlaywithFriends(Clone)/btnInvite"));
		Assert.True(Shows("panel PanelPopupInviteFriendsList(Clone)"), Host.Look());
		Assert.Equal("tapped btnAllFriendInvite", Host.Command("tap btnAllFriendInvite"));
		Assert.True(Shows("panel PanelPopupAlreadyInvitedFriendsList(Clone): [000] Sam"), Host.Look());

		// Each closes with its own button, the friends screen with the back; the main menu then opens the stage list.
		Assert.Equal("tapped btnClose", Host.Command("tap btnClose"));
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("panel PanelPopupAlreadyInvitedFriendsList"), 5f, Frame, true), Host.Look());
		Assert.Equal("tapped btnClose", Host.Command("tap btnClose"));
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("panel PanelPopupInviteFriendsList"), 5f, Frame, true), Host.Look());
		Assert.Equal("tapped btnBack", Host.Command("tap btnBack"));
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("panel PanelPlaywithFriends"), 5f, Frame, true), Host.Look());
		Assert.Equal("tapped btnOneOnOne", Host.Command("tap btnOneOnOne"));
		Assert.True(Shows("panel PanelStageSelect"), Host.Look());
	}

	[Fact]
	public void TheWonResultsTweetAndFeedArePostedAndPaidTheirRewards()
	{
		FacebookLogin();
		Host.game.standInAfter = 0.2;
		Host.game.standInThrowAfter = 0.1;
		Assert.Equal("tapped btnOneOnOne", Host.Command("tap btnOneOnOne"));
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap btnSelectStage") == "tapped btnSelectStage", 5f, Frame, true));
		StrikesToTheResult();
		EngineLoop.RunUntil(null, 0.5f, Frame, true);
		long chip = Host.player.chip;

		// Twitter: the first tap signs in (the login dialog), the second posts; the feed is posted on Facebook. Each post's reward is
		// New_RefPeriodicReward's row of its type (TwitterFeed, FacebookFeed: 500 chips each).
		Assert.Equal("tapped btnTWShare", Host.Command("tap btnTWShare"));
		Assert.Equal("tapped btnTWShare", Host.Command("tap btnTWShare"));
		Assert.Equal("no active object named btnTWShare", Host.Command("tap btnTWShare"));
		Assert.Equal("tapped btnFBShare", Host.Command("tap btnFBShare"));
		Assert.Equal("no active object named btnFBShare", Host.Command("tap btnFBShare"));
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

	/// <summary>From the main menu, Ace challenged on the first stage of the list (LosAngeles, stage 2: entry 100, prize 190).</summary>
	static void Challenge()
	{
		ToMainmenu();
		Assert.Equal("tapped btnPlayWithFriends", Host.Command("tap btnPlayWithFriends"));
		Assert.True(Shows("[lblUsername] AceBowler"), Host.Look());
		Assert.Equal("tapped btnChallenge", Host.Command("tap btnChallenge"));
		Assert.True(EngineLoop.RunUntil(() => Host.Command("tap btnSelectStage") == "tapped btnSelectStage", 5f, Frame, true));
	}

	[Fact]
	public void AFriendChallengedAcceptsAndTheBattleCountsOnBothFriendships()
	{
		Host.game.standInThrowAfter = 0.1;
		Account ace = AFriend();
		Challenge();

		// Ace can pay the entry fee and is free: he accepts, pays it and plays the player's lane to the result.
		StrikesToTheResult();
		Assert.Contains("[labelName] AceBowler", Host.Look());
		Assert.Equal(900, ace.chip);
		Assert.Equal(1, Host.player.friends[ace.pid].wins);
		Assert.Equal(1, ace.friends[Host.player.pid].losses);
	}

	[Fact]
	public void AFriendWhoCannotPayTheEntryFeeRefusesTheChallenge()
	{
		// Guards the challenge's refused answer: 60 chips < entry 100, the game's own "friend busy" popup, no chips taken.
		Account ace = AFriend();
		ace.chip = 60;
		Challenge();
		Assert.True(Shows("[labelFriendBusy] PopupFail_LabelSorry"), Host.Look());
		Assert.Equal(125000, Host.player.chip);
		Assert.Equal(60, ace.chip);
	}

	[Fact]
	public void AChallengeFromAFriendOnLineShowsInTheChallengeUIAndAcceptedOpensTheLane()
	{
		// Guards ChallengeUI, which only a second client on line reaches: Ace's own client, made as BKNetwork makes it, logs in to the
		// game server and challenges the player on stage 2; it answers ready when the lane asks, as its game would.
		Account ace = AFriend();
		ToMainmenu();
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

			// The player's ChallengeUI shows Ace's challenge and the stage's prize; accepted, the lane opens for both, each paying the entry fee.
			Assert.True(pumped(() => Host.Look().Contains("[labelWantChallenge] AceBowler challenges you! [labelPrize] 190")), Host.Look());
			Assert.Equal("tapped btnAccept", Host.Command("tap btnAccept"));
			Assert.True(pumped(() => started && Host.Look().StartsWith("phase: Game\n")), Host.Look());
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
