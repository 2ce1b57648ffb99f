using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The daily jobs as the host runs them: the reward center's chips collected once due and refused before, the attendance of
/// the first login of a day, the privacy policy asked by the login before the main menu, the main event and badges the
/// login offers, and the hot deal the main menu offers.
/// </summary>
[Collection("Engine")]
public class DailyTests : StartedHost
{
	bool ReachMainmenu()
	{
		return EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 30f, Frame, true);
	}

	[Fact]
	public void FreeChipsAreCollectedOnceDueAndThenWaitForTheCoolTime()
	{
		Assert.True(ReachMainmenu());
		long chip = Host.player.chip;

		Assert.Equal("tapped btnFreeChips", Host.Command("tap btnFreeChips"));
		// Collecting_Reward of New_RefShardConfig, due at once.
		Assert.Contains("[labelNewCollectChip] Collect 5,000 chips", Host.Look());
		Assert.Equal("tapped btnCollect", Host.Command("tap btnCollect"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelChip] " + (chip + 5000).ToString("N0") + " "), 5f, Frame, true));
		Assert.Equal(chip + 5000, Host.player.chip);

		// Again before the cool time (4 hours): the game asks to wait, or to pay the reset's cash for its chips.
		Assert.False(AccountManager.Instance.IsInCollectTime);
		Assert.Equal("tapped btnCollect", Host.Command("tap btnCollect"));
		Assert.Contains("panel PanelPopupWhyWait", Host.Look());
		Assert.Equal("tapped btnCash", Host.Command("tap btnCash"));
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("panel PanelPopupWhyWait"), 5f, Frame, true));
		Assert.Equal(chip + 10000, Host.player.chip);
		Assert.Equal(30, Host.player.cash);
		Assert.Equal(30, AccountManager.Instance.Cash);
	}

	[Fact]
	public void ChipsCollectedAgainBeforeTheServersCoolTimeAreRefused()
	{
		// Collected on another device an hour ago: this one does not know the cool time runs.
		Host.player.nextCollectTime = DateTime.Now.AddHours(3);
		long chip = Host.player.chip;
		Assert.True(ReachMainmenu());

		Host.Command("tap btnFreeChips");
		Assert.Equal("tapped btnCollect", Host.Command("tap btnCollect"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelServerMessageTitle] Error "), 5f, Frame, true));
		Assert.Equal(chip, Host.player.chip);
		Assert.Equal(chip, AccountManager.Instance.Chip);
	}

	[Fact]
	public void TheFirstLoginOfADayCountsTheAttendanceAndAddsTheDaysReward()
	{
		// Last attended yesterday, on day 1 of the cycle: today is day 2 of New_RefAttendance, 2000 chips. The beginner tutorial
		// played twice (cleared), as the game server's login tells.
		Host.player.attendanceDays = 1;
		Host.player.lastAttendance = DateTime.Today.AddDays(-1);
		Host.player.beginnerTutorialCount = 2;
		long chip = Host.player.chip;
		Assert.True(ReachMainmenu());

		// The attendance popup over the first main menu of the day: the cycle's days and rewards, today's reward added.
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("panel PanelPopupAttend"), 5f, Frame, true));
		Assert.Contains("[labelChip] x1,000 [labelChip] x2,000 [labelTicket] x1 [labelChip] x3,000", Host.Look());
		Assert.Equal(2, AttendanceManager.Instance.GetCurrentDays);
		Assert.Equal(chip + 2000, Host.player.chip);
		Assert.Equal(2, Host.player.attendanceDays);
		Assert.Contains("[labelChip] " + (chip + 2000).ToString("N0") + " ", Host.Look());
	}

	[Fact]
	public void TheAttendancePopupWaitsForTheBeginnerTutorialToBeCleared()
	{
		// An account that has not played the beginner tutorial: the day is counted and paid, the popup kept for later.
		Host.player.lastAttendance = DateTime.Today.AddDays(-1);
		long chip = Host.player.chip;
		Assert.True(ReachMainmenu());
		EngineLoop.RunUntil(() => false, 1f, Frame, true);

		Assert.False(AccountManager.Instance.ClearBeginnerTutorial);
		Assert.DoesNotContain("PanelPopupAttend", Host.Look());
		Assert.True(AccountManager.Instance.CanPlayAttendance);
		Assert.Equal(chip + 1000, Host.player.chip);
	}

	[Fact]
	public void ThePrivacyPolicyIsAskedBeforeTheMainMenuAndAcceptedOnce()
	{
		Host.player.privacyPolicyOn = true;
		Host.player.privacyPolicyVersion = 1;
		Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.PrivacyPolicy, 30f, Frame, true));
		Assert.Contains("panel PanelPopupPrivacyPolicy", Host.Look());
		Assert.False(GDPRManager.Instance.GDPRState);

		Assert.Equal("tapped btnOkAndGoToGame", Host.Command("tap btnOkAndGoToGame"));
		Assert.True(ReachMainmenu());
		// Accepted for this version: kept on the device, the targeted ads consented to, not asked again.
		Assert.True(GDPRManager.Instance.GDPRState);
		Assert.Equal(1, PlayerPrefs.GetInt("GDPR_Version"));
		Assert.True(OptionManager.Instance.IsTargetedAD);
		Assert.DoesNotContain("PanelPopupPrivacyPolicy", Host.Look());
	}

	[Fact]
	public void TheMainEventAndBadgesTheLoginOffersShowOnTheMainMenu()
	{
		Host.player.mainMenuBadges[(byte)BowlingKingWebCommon.EMAIN_MENU_ID.Match] = 2;
		Host.player.mainEventType = (int)BowlingKingWebCommon.EPOPUP_TYPE.Normal;
		Host.player.mainEventUrl = Host.web.BaseUrl + "MainEvent";
		Assert.True(ReachMainmenu());
		// Its image from the URL the login gave; closed, it is not offered again this session.
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("panel PanelPopupMainEvent"), 5f, Frame, true));
		Assert.False(PopupUI.Instance.CanOpenMainEventPopup);
		Assert.Equal("tapped btnClose", Host.Command("tap btnClose"));
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("panel PanelPopupMainEvent"), 5f, Frame, true));
		// The one-on-one button's badge: 2 is HOT.
		Assert.Contains("[labelVsBadge] HOT", Host.Look());
	}

	[Fact]
	public void TheMainMenuOffersTheHotDealWhoseConditionsTheAccountMeets()
	{
		// New_RefHotDeal's main menu offer for levels 1 to 10: the cash shop's Cash Pouch.
		Host.player.level = 5;
		Assert.True(ReachMainmenu());
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("panel PanelPopupSpecialOfferPackage"), 5f, Frame, true));
		Assert.Contains("[labelName] Cash Pouch ", Host.Look());
		Assert.Contains("[labelItemList] 50 Cash [labelPrice] USD 4.99", Host.Look());
	}
}
