using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The daily jobs as the host runs them: the reward center's chips collected once due and refused before, the attendance of
/// the first login of a day, the privacy policy asked by the login before the main menu, the main event and badges the
/// login offers, and the hot deal the main menu offers. The account is set before the login, so each test goes to the main menu itself.
/// </summary>
[Collection("Engine")]
public class DailyTests : StartedHost
{
	public DailyTests() : base(false) { }

	bool ReachMainmenu()
	{
		return EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 30f, Frame, true);
	}

	[Fact]
	public void FreeChipsAreCollectedOnceDueAndThenWaitForTheCoolTime()
	{
		ToMainmenu();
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
		ToMainmenu();
		long chip = Host.player.chip;

		Host.Command("tap btnFreeChips");
		Assert.Equal("tapped btnCollect", Host.Command("tap btnCollect"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelServerMessageTitle] Error "), 5f, Frame, true));
		Assert.Equal(chip, Host.player.chip);
		Assert.Equal(chip, AccountManager.Instance.Chip);
	}

	[Fact]
	public void TheStartShowsTheDaysAttendanceThenTheMainEventEachClosedByItsButton()
	{
		// The host's account last attended yesterday, on day 1 of the cycle: today is day 2 of New_RefAttendance, 2000 chips.
		Host.player.attendanceDays = 1;
		Host.player.mainMenuBadges[(byte)BowlingKingWebCommon.EMAIN_MENU_ID.Match] = 2;
		long chip = Host.player.chip;
		Assert.True(ReachMainmenu());

		// The attendance popup over the first main menu of the day: the cycle's days and rewards, today's reward added.
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("panel PanelPopupAttend"), 5f, Frame, true));
		Assert.Contains("[labelChip] x1,000 [labelChip] x2,000 [labelTicket] x1 [labelChip] x3,000", Host.Look());
		Assert.Equal(chip + 2000, Host.player.chip);
		Assert.Equal(2, Host.player.attendanceDays);
		Assert.Contains("[labelChip] " + (chip + 2000).ToString("N0") + " ", Host.Look());
		// Closed, the main event opens, its image from the URL the login gave; closed, it is not offered again this session.
		Assert.DoesNotContain("PanelPopupMainEvent", Host.Look());
		Assert.Equal("tapped btnClose", Host.Command("tap btnClose"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("panel PanelPopupMainEvent"), 5f, Frame, true));
		Assert.Equal("tapped btnClose", Host.Command("tap btnClose"));
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("panel PanelPopupMainEvent"), 5f, Frame, true));
		// The one-on-one button's badge: 2 is HOT.
		Assert.Contains("[labelVsBadge] HOT", Host.Look());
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
	public void TheMainMenuOffersTheHotDealWhoseConditionsTheAccountMeets()
	{
		// New_RefHotDeal's main menu offer for levels 1 to 10: the cash shop's Cash Pouch.
		Host.player.level = 5;
		Assert.True(ReachMainmenu());
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("panel PanelPopupSpecialOfferPackage"), 5f, Frame, true));
		Assert.Contains("[labelName] Cash Pouch ", Host.Look());
		Assert.Contains("[labelItemList] 50 Cash [labelPrice] USD 4.99", Host.Look());
		// On top of the day's attendance: its close button closes it.
		Assert.Equal("tapped btnClose", Host.Command("tap btnClose"));
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("panel PanelPopupSpecialOfferPackage"), 5f, Frame, true));
	}
}
