using UnityEngine;

/// <summary>
/// Weekly challenge screen. It opens and closes the challenge map, and keeps the tutorial
/// challenge flags the main menu and the game phases share.
/// </summary>
public class WeeklyChallengeUI : MonoBehaviour
{
	/// <summary>
	/// The challenge is locked (a new installer before the tutorial win).
	/// </summary>
	public static bool _LockChallenge = false;
	/// <summary>
	/// The tutorial win has just unlocked the challenge; the main menu plays the unlock.
	/// </summary>
	public static bool _OpenTutorialChallenge = false;
	/// <summary>
	/// A tutorial challenge game has just ended.
	/// </summary>
	public static bool _EndTutorialChallenge = false;
	/// <summary>
	/// That tutorial challenge was cleared; the map then gives its reward.
	/// </summary>
	public static bool _TutorialChallengeClear = false;

	bool bIsOpend = false;
	static WeeklyChallengeUI s_instance = null;

	public static WeeklyChallengeUI Instance
	{
		get
		{
			if (s_instance == null)
				s_instance = Utility.EditmodeCreateGameObject<WeeklyChallengeUI>("WeeklyChallengeUI");

			return s_instance;
		}
	}

	public PanelSingleMap panelSingleMain
	{
		get { return PrefabManager.Instance.panelSingleMain; }
	}

	public PanelBtnBack panelBtnBack
	{
		get { return PrefabManager.Instance.panelBtnBack; }
	}

	void Awake()
	{
		s_instance = this;
	}

	/// <summary>
	/// The map a phase change has closed (a game started from it) is not open.
	/// </summary>
	public bool IsOpen
	{
		get { return bIsOpend && PanelSingleMap.IsPopup; }
	}

	/// <summary>
	/// The main menu button: the game mode becomes Single, then the map opens.
	/// </summary>
	public void ClickOpenWeeklyChallenge()
	{
		GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.Single);
		OpenWeeklyChallenge();
	}

	public void OpenWeeklyChallenge()
	{
		// Opened again after a game the map left without Close: the back button keeps one delegate.
		panelBtnBack.DeleteBackBtnClickDelegate(BackBtnClick);
		panelBtnBack.AddBackBtnClickDelegate(BackBtnClick);

		UIPopupPanelManager.PlayPopup(panelSingleMain, new UIPopupPanel[] { panelBtnBack });

		bIsOpend = true;
	}

	public void Close()
	{
		panelBtnBack.DeleteBackBtnClickDelegate(BackBtnClick);

		panelBtnBack.Out();
		panelSingleMain.Out();

		bIsOpend = false;
	}

	/// <summary>
	/// Back to the main menu with no game mode chosen.
	/// </summary>
	public void BackBtnClick()
	{
		GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.Invalid);
		PhaseMainmenu.SetState(PhaseMainmenu.State.Menu);

		Close();
	}
}
