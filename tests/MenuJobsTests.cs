using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs of the main menu as the host runs them: the settings, whose toggles are stored and tell the stand-in game server the push
/// option, and whose language popup switches to the language accepted; the achievement list, filled from the tables and the
/// login's progress, whose opening completes Trophy Room, closed by its close, the profile then listing Trophy Room; the offline notice; the settings' web page and restore; the bottom bar's collect and more games.
/// </summary>
[Collection("Engine")]
public class MenuJobsTests : StartedHost
{
	public MenuJobsTests() : base(false) { }

	static bool Shows(string text)
	{
		EngineLoop.Step(Frame);
		return EngineLoop.RunUntil(() => Host.Look().Contains(text), 5f, Frame, true);
	}

	[Fact]
	public void SettingsTogglesAreStoredAndTheFriendPushIsSentToTheServer()
	{
		ToMainmenu();
		Assert.Equal("tapped btnOption", Host.Command("tap btnOption"));
		Assert.Equal("tapped checkboxSound", Host.Command("tap checkboxSound"));
		Assert.Equal("tapped checkboxOutgameBGM", Host.Command("tap checkboxOutgameBGM"));
		Assert.Equal("tapped checkboxFriendPush", Host.Command("tap checkboxFriendPush"));

		// Kept with 1 for off; the options not touched stay on. The game server holds the friend push as switched off.
		Assert.Equal(new[] { 1, 1, 1, 0, 0 }, new[] { "sound", "OutgameBGM", "friendpush", "IngameBGM", "Voice" }.Select(key => PlayerPrefs.GetInt(key)));
		string value = null;
		Assert.True(EngineLoop.RunUntil(() => Host.player.options.TryGetValue((byte)BowlingKingCommon.eActorOptionType.LOGIN_PUSH_RECV, out value) && value == "False", 5f, Frame, true));
	}

	[Fact]
	public void TheAchievementListShowsTheLoginsProgressAndOpeningItCompletesTrophyRoom()
	{
		Host.player.achievementProgress[101] = 4;
		ToMainmenu();

		// The two rows of New_RefAchievement.xts in their sort order, Ten Strikes 4 of 10 on its way as the login said.
		Assert.Equal("tapped btnAchievement", Host.Command("tap btnAchievement"));
		Assert.True(Shows("[labelTitleLarge] Ten Strikes [labelDescriptionLarge] Roll 10 strikes [labelProgressInfo] 4/10 [labelItemRewardInfo] x500 [labelTitleLarge] Trophy Room [labelDescriptionLarge] Open the achievement list [labelProgressInfo] 0/1 [labelItemRewardInfo] x1"), Host.Look());
		// Trophy Room (1 ticket) completed by the stand-in server: the banner and the top bar's ticket.
		Assert.True(Shows("[labelTicket] 4"), Host.Look());
		Assert.Contains("panel PanelAchievementT(Clone): [labelName] Open the achievement list", Host.Look());
		Assert.Equal(new[] { 102 }, Host.player.achievementsCompleted);
		Assert.Equal(4, Host.player.ticket);
		// Closed by its close, then listed again: it counts as cleared, its row without progress.
		Assert.Equal("tapped btnClose", Host.Command("tap btnClose"));
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("panel PanelPopupAchievement(Clone)"), 5f, Frame, true), Host.Look());
		Host.Command("tap btnAchievement");
		Assert.True(Shows("[labelTotalAchievementInfo] 1 of 2 achievements (50%)"), Host.Look());
		Assert.DoesNotContain("0/1 [labelItemRewardInfo] x1", Host.Look());
		// Closed again, the profile lists it among the latest completed: one slot, named after Trophy Room's sort (2).
		Host.Command("tap btnClose");
		Assert.Equal("tapped btnProfile", Host.Command("tap btnProfile"));
		Assert.True(Shows("[labelLatestAchievements] 1 of 2 achievements"), Host.Look());
		Assert.Equal(new[] { "-002" }, UnityEngine.Object.FindObjectsOfType<PanelPopupMyProfileAchievementSlot>().Select(slot => slot.name));
	}

	[Fact]
	public void ALanguageChosenAndAcceptedIsShownAndStored()
	{
		ToMainmenu();
		Host.Command("tap btnOption");
		Assert.Equal("tapped btnLanguageChange", Host.Command("tap btnLanguageChange"));
		Assert.Contains("[labelLanguage] English [labelLanguage] Korean", Host.Look());

		Assert.Equal("tapped btnSlot", Host.Command("tap Korean/btnSlot"));
		Assert.Equal("tapped btnAccept", Host.Command("tap btnAccept"));
		// The main menu again, its texts from the Korean table; the choice stored.
		Assert.True(Shows("[labelFreeSlotTime] 무료 스핀!"), Host.Look());
		Assert.Equal("Korean", PlayerPrefs.GetString("NGUILanguage"));
	}

	[Fact]
	public void TheOfflineButtonShowsTheOfflineNotice()
	{
		ToMainmenu();
		Assert.Equal("tapped btnOffLine", Host.Command("tap btnOffLine"));
		Assert.True(Shows("panel PanelPopupFail(Clone): [objOffLine] You are offline. Connect to the network to play with others."), Host.Look());
		Assert.Equal("tapped btnOkCenter", Host.Command("tap btnOkCenter"));
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("[objOffLine]"), 5f, Frame, true), Host.Look());
	}

	[Fact]
	public void TheSettingsWebPageOpensAndClosesAndARestoreFindsNothingPaid()
	{
		ToMainmenu();
		Host.Command("tap btnOption");
		Assert.Equal("tapped btnMoregame", Host.Command("tap btnMoregame"));
		Assert.True(Shows("panel PanelPopupMoreGames(Clone)"), Host.Look());
		Assert.Equal("tapped btnClose", Host.Command("tap btnClose"));
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("PanelPopupMoreGames"), 5f, Frame, true), Host.Look());
		// The store holds no purchase: the game's empty-restore notice, nothing added.
		Assert.Equal("tapped btnRestorePurchase", Host.Command("tap btnRestorePurchase"));
		Assert.True(Shows("[labelNoticeMsg] PanelPopupFail_EmptyQuery"), Host.Look());
		Assert.Equal(40, Host.player.cash);
	}

	[Fact]
	public void TheBottomBarsCollectPaysTheChipsThenAsksToWaitAndItsMoreGamesOpensTheWebPage()
	{
		ToMainmenu();
		// The bottom bar's collect, due at once: Collecting_Reward of New_RefShardConfig; again before the cool time, the wait popup.
		Assert.Equal("tapped btnCollect", Host.Command("tap btnCollect"));
		Assert.True(Shows("[labelChip] 130,000 "), Host.Look());
		Assert.Equal(130000, Host.player.chip);
		Host.Command("tap btnCollect");
		Assert.True(Shows("panel PanelPopupWhyWait"), Host.Look());
		Host.Command("tap btnClose");
		Assert.Equal("tapped btnMoreGames", Host.Command("tap btnMoreGames"));
		Assert.True(Shows("panel PanelPopupMoreGames(Clone)"), Host.Look());
	}
}
