using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The screen layer: UIPopupPanelManager's screens and popup stack as PhaseTitle and the popups
/// read them, and PhaseManager entering the phases this layer adds. Both drive the engine
/// stand-in's frame loop, whose state is global, so they share one non-parallel collection.
/// </summary>
[Collection("Engine")]
public class ScreenTests
{
	const float Frame = 1f / 30f;

	// The title panel as the scene holds it, with the inspector fields its In and Out use.
	static PanelTitle MakePanelTitle()
	{
		GameObject go = new GameObject("PanelTitle");
		PanelTitle panelTitle = go.AddComponent<PanelTitle>();
		panelTitle.labelVersion = go.AddComponent<UILabel>();
		panelTitle.inloopAnimationObject = go.AddComponent<Animation>();
		panelTitle.loopAnimation = "TitleLoop";
		panelTitle.loadingObject = new GameObject("loading");
		panelTitle.ConnectingObject = new GameObject("connecting");
		go.SetActive(false);
		return panelTitle;
	}

	[Fact]
	public void TitleStaysInProcessUntilItsPanelIsOut_PopupStackAndFocus()
	{
		EngineLoop.Reset();
		new GameObject("UIPopupPanelManager").AddComponent<UIPopupPanelManager>();
		PanelTitle panelTitle = MakePanelTitle();

		// PhaseTitle.OnEnter, then TitleIntro.
		UIPopupPanelManager.Instance.Init();
		Assert.True(UIPopupPanelManager.IsProcessed);
		UIPopupPanelManager.Play(panelTitle);
		Assert.True(panelTitle._activeSelf);
		Assert.False(UIPopupPanelManager.IsProcessed);

		// The in animation ends at once; the title is still on screen, so the title waits.
		EngineLoop.RunFor(1f, Frame);
		Assert.False(panelTitle.IsInOrOutAnimationPlaying);
		Assert.False(UIPopupPanelManager.IsProcessed);

		// A popup (the no-network notice, say) opens a level and takes the focus.
		GameObject popupObject = new GameObject("PanelPopupFail");
		popupObject.SetActive(false);
		UIPopupPanel popup = popupObject.AddComponent<UIPopupPanel>();
		UIPopupPanelManager.PlayPopup(popup);
		Assert.Equal(1, UIPopupPanelManager.CurrentLevel);
		Assert.True(popup.IsFocus);
		Assert.False(panelTitle.IsFocus);

		popup.Out();
		EngineLoop.Step(Frame);
		EngineLoop.Step(Frame);
		Assert.False(popup._activeSelf);
		Assert.Equal(0, UIPopupPanelManager.CurrentLevel);
		Assert.True(panelTitle.IsFocus);
		Assert.False(UIPopupPanelManager.IsProcessed);

		// Connected: panelTitle.Out(). Processing ends once the panel is hidden.
		panelTitle.Out();
		Assert.False(UIPopupPanelManager.IsProcessed);
		EngineLoop.Step(Frame);
		Assert.False(panelTitle._activeSelf);
		Assert.True(UIPopupPanelManager.IsProcessed);
	}

	[Fact]
	public void ChangePhaseEntersEachPhaseThisLayerRegisters()
	{
		string oldDataFolder = EngineLoop.dataFolder;
		EngineLoop.dataFolder = Path.Combine(Path.GetTempPath(), "screen-tests-" + Guid.NewGuid().ToString("N"));
		EngineLoop.Reset();
		Host.StartServers(line => { });
		try
		{
			// The start as the host runs it, up to the main menu, logged in on both servers.
			Host.BuildScene();
			Assert.True(EngineLoop.RunUntil(() => PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu, 30f, Frame, true));

			PhaseQuickfire quickfire = Find<PhaseQuickfire>();

			// TournamentResult is left out: its score panel builds its frames from templates that the
			// blank prefab placeholders give no PanelScoreFrame.
			(CommonDefine.Phase phase, PhaseBase phaseBase)[] phases =
			{
				(CommonDefine.Phase.SingleGameReady, Find<PhaseSingleGameReady>()),
				(CommonDefine.Phase.SingleGameResult, Find<PhaseSingleGameResult>()),
				(CommonDefine.Phase.OfflineGameResult, Find<PhaseOfflineGameResult>()),
				(CommonDefine.Phase.Quickfire, quickfire),
				(CommonDefine.Phase.PrivacyPolicy, Find<PhasePrivacyPolicy>()),
				(CommonDefine.Phase.MinigameHighLow, Find<PhaseMinigameHighLow>()),
			};

			PhaseBase last = Find<PhaseMainmenu>();
			foreach ((CommonDefine.Phase phase, PhaseBase phaseBase) in phases)
			{
				// The quick-fire game is played in its own game mode on the stage picked in its stage list, as
				// PanelRank and PanelQuickFireStageSelect set them.
				if (phase == CommonDefine.Phase.Quickfire)
				{
					GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.Quickfire);
					StageManager.Instance.SetStageIndex(StageInfoManager.Instance.GetStageInfos(CommonDefine.StageType.Quickfire)[0].id, CommonDefine.StageObjectKeys.My, EquipmentManager.Instance.CurrentLaneId);
				}

				CommonDefine.Phase lastPhase = PhaseManager.Instance.CurrentPhase;
				PhaseManager.Instance.ChangePhase(phase);

				Assert.Equal(phase, PhaseManager.Instance.CurrentPhase);
				Assert.Equal(lastPhase, PhaseManager.Instance.LastPhase);
				Assert.True(phaseBase._activeSelf);
				Assert.True(phaseBase.IsEnter);
				Assert.Equal(1, PhaseManager.Instance.CurrentPhaseCount);
				Assert.False(last._activeSelf);
				Assert.False(last.IsEnter);
				last = phaseBase;
			}

			// The high-low screen is up with the entry fees of the game's table.
			PanelHiLo panelHiLo = PrefabManager.Instance.panelHiLo;
			Assert.True(panelHiLo._activeSelf);
			Assert.Equal(Localization.Get("Number", 100), panelHiLo.labelEntryFee1.text);
			Assert.Equal(Localization.Get("Number", 300), panelHiLo.labelEntryFee3.text);
			Assert.False(panelHiLo.btnHi.activeSelf);
		}
		finally
		{
			Host.StopServers();
			EngineLoop.Reset();
			EngineLoop.dataFolder = oldDataFolder;
		}
	}

	// The scene's phase object of that class (phases other than the current one are inactive).
	static T Find<T>() where T : PhaseBase
	{
		return (T)Resources.FindObjectsOfTypeAll(typeof(T))[0];
	}
}
