/*
 * Shows a sliding window of at most five regular frames for one bowling player, plus a separate
 * panel for the board's final frame, each with a running cumulative score, and an animated total.
 * Init must run before Play. Init destroys any panels from an earlier call, clones the hidden
 * templates into the grid and stores the player. Play chooses which frames are visible from the
 * current frame, adds up the scores of frames before the window, and gives each visible panel its
 * FrameInfo. Update swaps in the player's profile texture once it exists; Play resets it to the
 * default first.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using mCommonDefine = CommonDefine;

public class PanelScore3LinePlayer : MonoBehaviour
{
	public UITexture		texProfile;
	public UIGrid			uiGrid;
	public GameObject		originalScoreFrame1;
	public GameObject		originalScoreFrameLast;
	public Animation		totalScoreAnimation;
	public string			defAnimationName;
	public string			upAnimationName;
	public Animation		totalScoreCoverAnimation;
	public string			defTotalScoreCoverAnimationName;
	public string			upTotalScoreCoverAnimationName;
	public UILabel			labelTotalScore;
	public UILabel			labelName;

	private BowlingPlayer		m_bowlingPlayer;
	private bool				m_isLoadProfile;
	private List<PanelScoreFrame>	m_vPanelScoreFrames	= new List<PanelScoreFrame>();

	/// <summary>
	/// Upper bound on regular panels; Init sets it back to 5 on every call.
	/// </summary>
	private int				viewFrameCountMax	= 5;
	/// <summary>
	/// Total from the previous Play call, compared with the new total to choose the plain or rising
	/// animation. Init resets it to 0.
	/// </summary>
	private int				m_lastTotalScore;
	/// <summary>
	/// Number of regular panels actually built, the smaller of MaxFrame and viewFrameCountMax: 3
	/// for a 3-frame board, 5 for a 10-frame board.
	/// </summary>
	private int				m_viewFrameCount;
	/// <summary>
	/// Clone of originalScoreFrameLast, used instead of a regular panel whenever the board's last
	/// frame falls inside the window.
	/// </summary>
	private PanelScoreFrame	m_lastScoreFrame;
	private const float		scoreAnimTime = 1f;
	
	// ------------------------------------------------------------------------
	// MonoBehaviour methods
	// ------------------------------------------------------------------------
	private void Update()
	{
		UpdateProfile();
	}

	private void UpdateProfile()
	{
		if (null == m_bowlingPlayer)
		{
			return;
		}

		// The flag stops the texture being reassigned every frame; Play clears it so the player's
		// texture replaces the default again.
		if (false == m_isLoadProfile &&
			null != m_bowlingPlayer.ProfileTexture)
		{
			texProfile.mainTexture = m_bowlingPlayer.ProfileTexture;
			m_isLoadProfile = true;
		}
	}

	public void Init(BowlingPlayer bowlingPlayer)
	{
		viewFrameCountMax = 5;

		m_bowlingPlayer = bowlingPlayer;

		labelName.text = UIUtility.SetLabelTextPossible(labelName, bowlingPlayer.Name, bowlingPlayer.UID);

		// Panels from an earlier Init are destroyed at once, so repeated Init calls don't stack
		// clones in the grid.
		for (int i=0; i<m_vPanelScoreFrames.Count; i++)
		{
			UnityEngine.Object.DestroyImmediate(m_vPanelScoreFrames[i].gameObject);
		}
		m_vPanelScoreFrames.Clear();
		if (null != m_lastScoreFrame)
		{
			UnityEngine.Object.DestroyImmediate(m_lastScoreFrame.gameObject);
		}
		m_lastScoreFrame				= null;

		originalScoreFrame1.SetActive(false);
		originalScoreFrameLast.SetActive(false);

		m_viewFrameCount				= Mathf.Min(bowlingPlayer.ScoreBoard.MaxFrame, viewFrameCountMax);
		for (int i=0; i<m_viewFrameCount; i++)
		{
			m_vPanelScoreFrames.Add(MakeScoreFrame(originalScoreFrame1, string.Format("{0:000}", i)));
		}

		// "999" sorts after the three-digit names "000" to "004" given to the regular panels.
		int lastFrame					= 999;
		m_lastScoreFrame				= MakeScoreFrame(originalScoreFrameLast, string.Format("{0:000}", lastFrame));
		m_lastTotalScore				= 0;
	}

	public void Play(int currentFrame)
	{
		m_isLoadProfile					= false;
		texProfile.mainTexture			= AccountInfoManager.Instance.DefaultProfileTexture;

		for (int i=0; i<m_vPanelScoreFrames.Count; i++)
		{
			m_vPanelScoreFrames[i].SetActive(false);
		}
		m_lastScoreFrame.SetActive(false);

		bool			isTurn			= BowlingGameSystem.Instance.LastRoundPlayer == m_bowlingPlayer;
		int				turnFrame		= BowlingGameSystem.Instance.LastRoundPlayer.CurrentFrame;
		BowlingScoreBoard	scoreBoard	= m_bowlingPlayer.ScoreBoard;
		BowlingScoreBoard.FrameInfo[]	frameInfos		= scoreBoard.FrameInfos;
		// With 5 visible panels and currentFrame 3, endFrame is 5 and frames 1 to 5 show; with
		// currentFrame 8, endFrame is 8 and startFrame 3, so frames 4 to 8 show.
		int				endFrame		= Mathf.Max(currentFrame, m_viewFrameCount);
		int				startFrame		= endFrame - m_viewFrameCount;

		int				score			= 0;
		// Scores of frames left of the window are summed first so the first visible cumulative
		// score is correct; the sum stops at the end of FrameInfos.
		for (int i=0; i<startFrame; i++)
		{
			if (i < frameInfos.Length)
			{
				score					+= frameInfos[i].Score;
			}
			else
			{
				break;
			}
		}
		for (int i=startFrame; i<endFrame; i++)
		{
			PanelScoreFrame	panelScoreFrame	= null;
			// On a 10-frame board at frame 10 the window is indices 5 to 9; index 9 uses the
			// last-frame panel and regular panel 4 stays hidden.
			if (i == (scoreBoard.MaxFrame - 1))
			{
				panelScoreFrame			= m_lastScoreFrame;
			}
			else
			{
				panelScoreFrame			= m_vPanelScoreFrames[i - startFrame];
			}
			// Init blanks the panel's slots before Play fills them, so marks from an earlier frame
			// don't remain.
			panelScoreFrame.Init(i+1);

			if (i < frameInfos.Length)
			{
				score					+= frameInfos[i].Score;
				panelScoreFrame.Play(isTurn, (i+1) == turnFrame, score, frameInfos[i]);
			}
			else
			{
				// Frames with no FrameInfo yet only get their highlight set and stay blank.
				panelScoreFrame.Play(isTurn, (i+1) == turnFrame, 0, null);
			}
			panelScoreFrame.SetActive(true);
		}

		int				totalScore			= scoreBoard.TotalScore;

		// Runs before m_lastTotalScore is overwritten, because the old value picks the animation.
		UpdateTotalScore(m_lastTotalScore, totalScore);
		m_lastTotalScore					= totalScore;

		// Lays out the grid again after panels were hidden and shown.
		uiGrid.Reposition();
	}

	private PanelScoreFrame MakeScoreFrame(GameObject original, string name)
	{
		GameObject				obj		= Instantiate(original);

		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, obj.transform);
		obj.name						= name;

		return obj.GetComponent<PanelScoreFrame>();
	}

	private void UpdateTotalScore(int start, int end)
	{		
		// An unchanged total, including 0 on the first Play after Init, plays the default clips;
		// any change plays the rising clips.
		totalScoreAnimation.Play((start == end ? defAnimationName : upAnimationName));
		totalScoreCoverAnimation.Play((start == end ? defTotalScoreCoverAnimationName : upTotalScoreCoverAnimationName));
		labelTotalScore.text			= end.ToString();
	}
}
