/*
 * Fills one player's result card with win and draw markers, name, level, flag, the final's prize,
 * and a profile picture that may arrive later. Play sets everything at once and resets the picture
 * to the default. Update then checks the player's ProfileTexture each frame and swaps it in once.
 * Clicking the picture opens either the player's own profile or the rival's.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelTournamentResultPlayer : MonoBehaviour
{
	public UITexture texProfile;

	public GameObject goWin;

	public GameObject goDraw;

	public UILabel labelWin;

	public UILabel labelLose;

	public UILabel labelName;

	public UILabel labelLevel;

	public UITexture texFlag;

	public GameObject[] winObjects;

	public GameObject[] drawObjects;

	public GameObject btnProfile;

	/// <summary>
	/// Play sets this false; while it is true, profile clicks are ignored.
	/// </summary>
	public bool m_bIsGalleryMode;

	private BowlingPlayer m_bowlingPlayer;

	/// <summary>
	/// Stays false after Play until Update copies the profile texture, so the copy happens once per
	/// Play.
	/// </summary>
	private bool m_isLoadProfile;

	public GameObject m_Wink;

	private void Awake()
	{
		UIEventListener.Get(this.btnProfile).onClick = new UIEventListener.VoidDelegate(this.OnClickFunction);
	}

	private void OnEnable()
	{
	}

	private void OnDisable()
	{
	}

	/// <summary>
	/// Waits for ProfileTexture to become non-null. The wink is hidden only when the picture
	/// differs from the default one; if the default arrives, the wink stays as Play set it.
	/// </summary>
	private void Update()
	{
		if (!this.m_isLoadProfile && this.m_bowlingPlayer != null && this.m_bowlingPlayer.ProfileTexture != null)
		{
			this.texProfile.mainTexture = this.m_bowlingPlayer.ProfileTexture;
			this.m_isLoadProfile = true;
			if (AccountInfoManager.Instance.DefaultProfileTexture != this.m_bowlingPlayer.ProfileTexture)
			{
				this.SetWink(false);
			}
		}
	}

	public void Play(BowlingPlayer bowlingPlayer)
	{
		this.m_bIsGalleryMode = false;
		// For the rival, a win is IsLastLose, so both cards mark the same player as the winner;
		// both cards share the draw flag.
		bool result;
		if (bowlingPlayer.IsMine)
		{
			result = BowlingGameSystem.Instance.IsLastWin;
		}
		else
		{
			result = BowlingGameSystem.Instance.IsLastLose;
		}
		bool isLastDraw = BowlingGameSystem.Instance.IsLastDraw;
		this.SetResult(result, isLastDraw);
		this.labelName.text = UIUtility.SetLabelTextPossible(this.labelName, bowlingPlayer.Name, bowlingPlayer.UID);
		this.labelLevel.text = bowlingPlayer.Level.ToString();
		this.texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(bowlingPlayer.CountryCode);
		this.m_bowlingPlayer = bowlingPlayer;
		// Resetting to the default texture and clearing m_isLoadProfile makes Update load the new
		// player's picture even when the card is reused.
		this.texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		this.m_isLoadProfile = false;
		// The wink shows on the winner's card until Update swaps in a picture other than the
		// default.
		if (result)
		{
			this.SetWink(true);
		}
		else
		{
			this.SetWink(false);
		}
	}

	private void SetResult(bool isWin, bool isDraw)
	{
		// winObjects and drawObjects follow the flags directly, while goWin and goDraw are set so
		// that at most one is on, with a win taking priority.
		GameObject[] array = this.winObjects;
		for (int i = 0; i < array.Length; i++)
		{
			GameObject gameObject = array[i];
			gameObject.SetActive(isWin);
		}
		GameObject[] array2 = this.drawObjects;
		for (int j = 0; j < array2.Length; j++)
		{
			GameObject gameObject2 = array2[j];
			gameObject2.SetActive(isDraw);
		}
		if (isWin)
		{
			this.goWin.SetActive(true);
			this.goDraw.SetActive(false);
		}
		else if (isDraw)
		{
			this.goWin.SetActive(false);
			this.goDraw.SetActive(true);
		}
		else
		{
			this.goWin.SetActive(false);
			this.goDraw.SetActive(false);
		}
		this.SetRewardChip(isWin, isDraw);
	}

	/// <summary>
	/// Prizes show only in the final: a win or a draw shows the champion prize in labelWin, and a
	/// loss shows the runner-up prize in labelLose. Other rounds hide both labels.
	/// </summary>
	private void SetRewardChip(bool isWin, bool isDraw)
	{
		if (TournamentManager.Instance.ResultrRoundType == ETOURNAMENT_MATCH_TYPE.Final)
		{
			if (isWin)
			{
				this.labelWin.transform.parent.gameObject.SetActive(true);
				this.labelLose.transform.parent.gameObject.SetActive(false);
				this.labelWin.text = CommonDefine.NumberToString((float)TournamentManager.Instance.i32ChampionPrize, false, true);
			}
			else if (isDraw)
			{
				this.labelWin.transform.parent.gameObject.SetActive(true);
				this.labelLose.transform.parent.gameObject.SetActive(false);
				this.labelWin.text = CommonDefine.NumberToString((float)TournamentManager.Instance.i32ChampionPrize, false, true);
			}
			else
			{
				this.labelWin.transform.parent.gameObject.SetActive(false);
				this.labelLose.transform.parent.gameObject.SetActive(true);
				this.labelLose.text = CommonDefine.NumberToString((float)TournamentManager.Instance.i32RunnerUpPrize, false, true);
			}
		}
		else
		{
			this.labelWin.transform.parent.gameObject.SetActive(false);
			this.labelLose.transform.parent.gameObject.SetActive(false);
		}
	}

	private void OnClickFunction(GameObject go)
	{
		if (go == this.btnProfile && !this.m_bIsGalleryMode)
		{
			if (this.m_bowlingPlayer.IsMine)
			{
				PopupUI.Instance.OpenMyProfilePopup();
			}
			else
			{
				PopupUI.Instance.OpenProfilePopup(this.m_bowlingPlayer);
			}
		}
	}

	private void SetWink(bool visible)
	{
		if (this.m_Wink != null)
		{
			this.m_Wink.SetActive(visible);
		}
	}
}
