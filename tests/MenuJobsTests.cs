using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs of the main menu as the host runs them: the settings, whose toggles switch the sound and music off and tell the stand-in
/// game server the push option, and whose language popup lists the game's text tables and switches to the one accepted; the
/// achievement list, filled from the tables and the login's progress; the one-on-one stage list with each stage's entry fee.
/// </summary>
[Collection("Engine")]
public class MenuJobsTests : StartedHost
{
	public MenuJobsTests() : base(false) { }

	[Fact]
	public void SettingsTogglesTurnSoundAndMusicOffAndSendFriendPushToTheServer()
	{
		ToMainmenu();
		Assert.Equal("tapped btnOption", Host.Command("tap btnOption"));
		PanelSettingsGameOptions options = UnityEngine.Object.FindObjectOfType<PanelSettingsGameOptions>();
		// A fresh device: every option on.
		Assert.True(options.checkboxSound.value && options.checkboxOutgameBGM.value && options.checkboxFriendPush.value);

		Assert.Equal("tapped checkboxSound", Host.Command("tap checkboxSound"));
		Assert.Equal("tapped checkboxOutgameBGM", Host.Command("tap checkboxOutgameBGM"));
		Assert.Equal("tapped checkboxFriendPush", Host.Command("tap checkboxFriendPush"));

		// Kept with 1 for off; the options not touched stay on.
		Assert.Equal(new[] { 1, 1, 1, 0, 0 }, new[] { "sound", "OutgameBGM", "friendpush", "IngameBGM", "Voice" }.Select(key => PlayerPrefs.GetInt(key)));
		Assert.False(OptionManager.Instance.IsSoundOn || OptionManager.Instance.IsOutgameBGMOn || OptionManager.Instance.IsFriendPush);
		// With the sound off an effect takes no audio source; on again, it does.
		AudioClip clip = new AudioClip();
		AudioManager.Instance.PlayAudioClip(clip);
		AudioManager.Instance.FindAudioSource(clip, out AudioSource source);
		Assert.Null(source);
		Host.Command("tap checkboxSound");
		AudioManager.Instance.PlayAudioClip(clip);
		AudioManager.Instance.FindAudioSource(clip, out source);
		Assert.Same(clip, source.clip);

		// The game server holds the friend push as switched off.
		string value = null;
		Assert.True(EngineLoop.RunUntil(() => Host.player.options.TryGetValue((byte)BowlingKingCommon.eActorOptionType.LOGIN_PUSH_RECV, out value) && value == "False", 5f, Frame, true));
	}

	[Fact]
	public void AchievementListShowsTheTablesAchievementsWithTheProgressTheLoginSent()
	{
		Host.player.achievementProgress[101] = 4;
		ToMainmenu();

		Assert.Equal("tapped btnAchievement", Host.Command("tap btnAchievement"));
		PanelPopupAchievementList list = UnityEngine.Object.FindObjectOfType<PanelPopupAchievementList>();
		Assert.Equal("1 / 1", list.labelPage.text);
		// The two achievements of New_RefAchievement.xts in their sort order, the first 4 of 10 on its way as the login said.
		PanelPopupAchievementSlot[] slots = UnityEngine.Object.FindObjectsOfType<PanelPopupAchievementSlot>().OrderBy(s => s.transform.localPosition.x).ToArray();
		Assert.Equal(new[] { "Ten Strikes", "Trophy Room" }, slots.Select(s => s.labelTitleLarge.text));
		Assert.Equal(new[] { "4/10", "0/1" }, slots.Select(s => s.labelProgressInfo.text));
		Assert.Equal(0.4f, slots[0].spriteGauge.fillAmount, 4);
		Assert.Equal(new[] { "x500", "x1" }, slots.Select(s => s.labelItemRewardInfo.text));
		Assert.Equal(new[] { "Chip", "AchievementTicket" }, slots.Select(s => s.spriteItemRewardIcon.spriteName));
	}

	[Fact]
	public void ALanguageChosenAndAcceptedIsShownStoredAndChosenOnTheNextOpen()
	{
		ToMainmenu();
		Host.Command("tap btnOption");
		Assert.Equal("tapped btnLanguageChange", Host.Command("tap btnLanguageChange"));
		Assert.Contains("[labelLanguage] English [labelLanguage] Korean", Host.Look());

		Assert.Equal("tapped btnSlot", Host.Command("tap Korean/btnSlot"));
		Assert.Equal("tapped btnAccept", Host.Command("tap btnAccept"));
		// The main menu again, its texts from the Korean table; the choice stored.
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelFreeSlotTime] 무료 스핀!"), 5f, Frame, true), Host.Look());
		Assert.Equal("Korean", PlayerPrefs.GetString("NGUILanguage"));

		Host.Command("tap btnOption");
		Host.Command("tap btnLanguageChange");
		Assert.Equal(new[] { "Korean" }, UnityEngine.Object.FindObjectsOfType<PanelPopupLanguageSlot>().Where(s => s.goUse.activeSelf).Select(s => s.name));
	}

	[Fact]
	public void TheStageListShowsEachStagesEntryFee()
	{
		ToMainmenu();
		Assert.Equal("tapped btnOneOnOne", Host.Command("tap btnOneOnOne"));
		// New_RefStage's one-on-one stage at 100 chips, its 100-pin stage at 200.
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("[labelEnterChip] Entry 100 chips"), 5f, Frame, true), Host.Look());
		Assert.Contains("[labelEnterChip] Entry 200 chips", Host.Look());
	}
}
