using System;
using System.IO;
using System.Linq;
using BKNetworkFrameworkCS;
using StandInServers;
using UnityEngine;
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
}
