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

	static bool Shows(string text, float seconds = 5f)
	{
		EngineLoop.Step(Frame);
		return EngineLoop.RunUntil(() => Host.Look().Contains(text), seconds, Frame, true);
	}

	[Fact]
	public void FreeChipsAreCollectedOnceDueAndThenWaitForTheCoolTime()
	{
		ToMainmenu();
		Assert.Equal("tapped btnFreeChips", Host.Command("tap btnFreeChips"));
		// Collecting_Reward of New_RefShardConfig, due at once.
		Assert.Contains("[labelNewCollectChip] Collect 5,000 chips", Host.Look());
		Assert.Equal("tapped btnCollect", Host.Command("tap btnCollect"));
		Assert.True(Shows("[labelChip] 130,000 "), Host.Look());
		Assert.Equal(130000, Host.player.chip);

		// Again before the cool time (4 hours): the game asks to wait, or to pay the reset's cash for its chips.
		Assert.Equal("tapped btnCollect", Host.Command("tap btnCollect"));
		Assert.Contains("panel PanelPopupWhyWait", Host.Look());
		Assert.Equal("tapped btnCash", Host.Command("tap btnCash"));
		Assert.True(Shows("[labelCash] 30 [labelChip] 135,000 "), Host.Look());
		Assert.DoesNotContain("panel PanelPopupWhyWait", Host.Look());
		Assert.Equal(135000, Host.player.chip);
		Assert.Equal(30, Host.player.cash);
	}

	[Fact]
	public void ChipsCollectedAgainBeforeTheServersCoolTimeAreRefused()
	{
		// Guards the collect's refused answer: collected on another device an hour ago, this one does not know the cool time runs.
		Host.player.nextCollectTime = DateTime.Now.AddHours(3);
		ToMainmenu();
		Host.Command("tap btnFreeChips");
		Assert.Equal("tapped btnCollect", Host.Command("tap btnCollect"));
		Assert.True(Shows("[labelServerMessageTitle] Error "), Host.Look());
		Assert.Contains("[labelChip] 125,000 ", Host.Look());
		Assert.Equal(125000, Host.player.chip);
	}

	[Fact]
	public void TheStartShowsTheDaysAttendanceThenTheMainEventEachClosedByItsButton()
	{
		// The host's account last attended yesterday, on day 1 of the cycle: today is day 2 of New_RefAttendance, 2000 chips.
		Host.player.attendanceDays = 1;
		Host.player.mainMenuBadges[(byte)BowlingKingWebCommon.EMAIN_MENU_ID.Match] = 2;

		// The attendance popup over the first main menu of the day: the cycle's days and rewards, today's reward added.
		Assert.True(Shows("panel PanelPopupAttend", 30f), Host.Look());
		Assert.Contains("[labelChip] x1,000 [labelChip] x2,000 [labelTicket] x1 [labelChip] x3,000", Host.Look());
		Assert.Equal(127000, Host.player.chip);
		Assert.Equal(2, Host.player.attendanceDays);
		Assert.True(Shows("[labelChip] 127,000 "), Host.Look());
		// Closed, the main event opens, its image from the URL the login gave; closed, it is not offered again this session.
		Assert.DoesNotContain("PanelPopupMainEvent", Host.Look());
		Assert.Equal("tapped btnClose", Host.Command("tap btnClose"));
		Assert.True(Shows("panel PanelPopupMainEvent"), Host.Look());
		Assert.Equal("tapped btnClose", Host.Command("tap btnClose"));
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("panel PanelPopupMainEvent"), 5f, Frame, true));
		// The one-on-one button's badge: 2 is HOT.
		Assert.Contains("[labelVsBadge] HOT", Host.Look());
	}

	[Fact]
	public void ThePrivacyPolicyIsAskedBeforeTheMainMenuAndAccepted()
	{
		Host.player.privacyPolicyOn = true;
		Host.player.privacyPolicyVersion = 1;
		Assert.True(Shows("phase: PrivacyPolicy\n  panel PanelPopupPrivacyPolicy", 30f), Host.Look());

		// Accepted for this version: the main menu, the version kept on the device, the targeted ads consented to on the server.
		Assert.Equal("tapped btnOkAndGoToGame", Host.Command("tap btnOkAndGoToGame"));
		Assert.True(Shows("phase: Mainmenu", 30f), Host.Look());
		Assert.DoesNotContain("PanelPopupPrivacyPolicy", Host.Look());
		Assert.Equal(1, PlayerPrefs.GetInt("GDPR_Version"));
		string value = null;
		Assert.True(EngineLoop.RunUntil(() => Host.player.options.TryGetValue((byte)BowlingKingCommon.eActorOptionType.VIEW_TARGETED_ADS, out value) && value == "True", 5f, Frame, true), value);
	}

	[Fact]
	public void TheMainMenuOffersTheHotDealWhoseConditionsTheAccountMeets()
	{
		// New_RefHotDeal's main menu offer for levels 1 to 10: the cash shop's Cash Pouch.
		Host.player.level = 5;
		Assert.True(Shows("panel PanelPopupSpecialOfferPackage", 30f), Host.Look());
		Assert.Contains("[labelName] Cash Pouch ", Host.Look());
		Assert.Contains("[labelItemList] 50 Cash [labelPrice] USD 4.99", Host.Look());
		// On top of the day's attendance: its close button closes it.
		Assert.Equal("tapped btnClose", Host.Command("tap btnClose"));
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("panel PanelPopupSpecialOfferPackage"), 5f, Frame, true));
	}

	[Fact]
	public void TheMainMenuOffersNoHotDealMeantForTheOtherTestGroup()
	{
		// The device holds a patched hot deal table (as the patch server delivers it to the cache) whose offer is for the B group only
		// (ABTestType 1); the account is in the A group (AchievementReward on, as the bundled A/B table leaves it).
		Directory.CreateDirectory(Application.temporaryCachePath);
		File.WriteAllText(Path.Combine(Application.temporaryCachePath, "New_RefHotDeal.xts"), "<Table>\n<Node><ID>1</ID><productId>101</productId><Condition1>1</Condition1><ConditionValueMin1>1</ConditionValueMin1><ConditionValueMax1>10</ConditionValueMax1><IsRecheck1>0</IsRecheck1><Condition2>-1</Condition2><ConditionValueMin2>0</ConditionValueMin2><ConditionValueMax2>0</ConditionValueMax2><IsRecheck2>0</IsRecheck2><AndOr>0</AndOr><Probability>100</Probability><DayOfWeek>-1</DayOfWeek><Order>1</Order><ShowLocation>0</ShowLocation><DayShowCount>1</DayShowCount><IsDisplay>1</IsDisplay><ABTestType>1</ABTestType></Node>\n</Table>\n");
		Host.player.level = 5;
		Assert.True(Shows("panel PanelPopupAttend", 30f), Host.Look());
		EngineLoop.RunFor(2f);
		Assert.DoesNotContain("PanelPopupSpecialOffer", Host.Look());
	}
}
