/*
 * Shows a player's whole score board: one panel per frame, an optional extra-round panel, and a
 * separate mode that shows only a total. Play rebuilds every frame panel through Init, then fills
 * in running cumulative scores. PlayExtraRound refreshes only the name, the profile and the
 * extra-round panel. PlayQuickFireScore shows one total, either counted up by a coroutine or set
 * at once. All three show the default profile texture and clear m_isLoadProfile, so Update swaps
 * in the player's texture once it is loaded.
 */
using mCommonDefine	= CommonDefine;

using UnityEngine;
using System;
using System.Collections.Generic;

public class PanelScorePlayer : MonoBehaviourObject
{
	public delegate void VoidDelegate();

	public UITexture		texProfile;
	public UILabel			labelName;
	public UIGrid			uiGrid;
	public GameObject		originalScoreFrame1;
	public GameObject		originalScoreFrameLast;
	/// <summary>
	/// Init picks one of these by MaxFrame: 5, 7, or the 10-frame position for any other count.
	/// </summary>
	public Vector3			gridPosition5Frame;
	public Vector3			gridPosition7Frame;
	public Vector3			gridPosition10Frame;
	public UILabel			labelScore;
	public PanelExtraScoreFrame	m_pPanelExtraScoreFrame;
	public Animation		animQuickFireWin;		//쿠형총에서 이겼을 때 폭죽효과.
	
	private bool						m_isLoadProfile;
	private BowlingPlayer				m_bowlingPlayer;
	/// <summary>
	/// Created on first Init. Index i holds frame i+1, and the last entry is the clone of the
	/// final-frame template.
	/// </summary>
	private List<PanelScoreFrame>		m_vPanelScoreFrames;
	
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

		if (false == m_isLoadProfile &&
			null != m_bowlingPlayer.ProfileTexture)
		{
			texProfile.mainTexture		= m_bowlingPlayer.ProfileTexture;
			m_isLoadProfile				= true;
		}
	}

	private void Init(int maxFrame)
	{
		if (null != originalScoreFrame1)
		{
			originalScoreFrame1.SetActive(false);
		}
		if (null != originalScoreFrameLast)
		{
			originalScoreFrameLast.SetActive(false);
		}

		// Panels from an earlier Play are destroyed, so each Play rebuilds the full set.
		if (null == m_vPanelScoreFrames)
		{
			m_vPanelScoreFrames		= new List<PanelScoreFrame>();
		}
		else
		{
			for (int i=0; i<m_vPanelScoreFrames.Count; i++)
			{
				UnityEngine.Object.DestroyImmediate(m_vPanelScoreFrames[i].gameObject);
			}
			m_vPanelScoreFrames.Clear();
		}

		// A 10-frame board gets 9 regular panels and one final-frame panel, indices 0 to 9 for
		// frames 1 to 10.
		for (int i=0; i<(maxFrame - 1); i++)
		{
			AddScoreFrame(i+1, originalScoreFrame1);
		}
		AddScoreFrame(maxFrame, originalScoreFrameLast);
		
		// 엑스트라 라운드
		if (null != m_pPanelExtraScoreFrame)
		{
			// On a 10-frame board the extra panel is named "011", so its name sorts after the
			// frame panels.
			SetExtraScore(maxFrame + 1);
		}

		// Asks the grid to lay out its children again on its next update.
		uiGrid.repositionNow = true;
		for (int i=0; i<maxFrame; i++)
		{
			m_vPanelScoreFrames[i].Init(i+1);
		}

		if (maxFrame == 5)
		{
			uiGrid.transform.localPosition		= gridPosition5Frame;
		}
		else if (maxFrame == 7)
		{
			uiGrid.transform.localPosition		= gridPosition7Frame;
		}
		else
		{
			uiGrid.transform.localPosition		= gridPosition10Frame;
		}
	}

	private void AddScoreFrame(int frame, GameObject originalObject)
	{
		// The clone's local transform is read before reparenting. Assigning transform.parent keeps
		// the world pose and changes the local values, so they are restored afterwards.
		GameObject			obj			= GameObject.Instantiate(originalObject);
		m_vPanelScoreFrames.Add(obj.GetComponent<PanelScoreFrame>());
		
		// 안쓰는 UIGrid에서 다른 UIGrid로 로컬위치와 회전값은 유지시킴
		Vector3			translation		= obj.transform.localPosition;
		Quaternion		rotation		= obj.transform.localRotation;
		Vector3			scaling			= obj.transform.localScale;

		// The template is inactive, so its clone starts inactive and has to be switched on.
		obj.SetActive(true);
		obj.transform.parent			= uiGrid.transform;
		obj.transform.localPosition		= translation;
		obj.transform.localRotation		= rotation;
		obj.transform.localScale		= scaling;
		obj.name						= string.Format("{0:000}", frame);
	}

	/// 엑스트라 라운드
	private void SetExtraScore(int frame)
	{
		// Only the name changes here; the panel stays hidden until Play or PlayExtraRound shows
		// it.
		m_pPanelExtraScoreFrame.gameObject.SetActive(true);
		m_pPanelExtraScoreFrame.gameObject.name	= string.Format("{0:000}", frame);
		m_pPanelExtraScoreFrame.gameObject.SetActive(false); //초기 SetActive(false) 처리
	}

	public void Play(BowlingPlayer bowlingPlayer)
	{
		m_isLoadProfile				= false;
		texProfile.mainTexture		= AccountInfoManager.Instance.DefaultProfileTexture;

		m_bowlingPlayer				= bowlingPlayer;

		Init(bowlingPlayer.ScoreBoard.MaxFrame);

		labelName.text = UIUtility.SetLabelTextPossible(labelName, bowlingPlayer.Name, bowlingPlayer.UID);

		BowlingScoreBoard	scoreBoard	= bowlingPlayer.ScoreBoard;
		BowlingScoreBoard.FrameInfo[]	frameInfos		= scoreBoard.FrameInfos;
		int					length		= frameInfos.Length;

		int					score		= 0;
		// Frames past the end of FrameInfos get a null info and stay blank.
		for (int i=0; i<scoreBoard.MaxFrame; i++)
		{
			if (i < length)
			{
				score					+= frameInfos[i].Score;

				// Both flags are false, so no frame is highlighted here and every panel shows its
				// default frame object.
				m_vPanelScoreFrames[i].Play(false, false, score, frameInfos[i]);
			}
			else
			{
				m_vPanelScoreFrames[i].Play(false, false, 0, null);
			}
		}

		// 엑스트라 라운드
		if (null != m_pPanelExtraScoreFrame &&
			true == BowlingGameSystem.Instance.IsExtraRound)
		{
			m_pPanelExtraScoreFrame.gameObject.SetActive(true);
			m_pPanelExtraScoreFrame.Play(scoreBoard);
		}

		SetActive(true);
	}

	/// 엑스트라 라운드
	public void PlayExtraRound(BowlingPlayer bowlingPlayer)
	{
		m_isLoadProfile				= false;
		texProfile.mainTexture		= AccountInfoManager.Instance.DefaultProfileTexture;

		// No Init here, so the frame panels keep whatever an earlier Play built.
		m_bowlingPlayer				= bowlingPlayer;

		labelName.text = UIUtility.SetLabelTextPossible(labelName, bowlingPlayer.Name, bowlingPlayer.UID);

		BowlingScoreBoard	scoreBoard	= bowlingPlayer.ScoreBoard;

		if (null != m_pPanelExtraScoreFrame)
		{
			m_pPanelExtraScoreFrame.gameObject.SetActive(true);
			m_pPanelExtraScoreFrame.Play(scoreBoard);
		}

		SetActive(true);
	}

	public void PlayQuickFireScore(BowlingPlayer bowlingPlayer, bool is_scoreAnim, UIUtility.VoidDelegate delegateEnd = null)
	{
		m_isLoadProfile				= false;
		texProfile.mainTexture		= AccountInfoManager.Instance.DefaultProfileTexture;

		m_bowlingPlayer				= bowlingPlayer;

		//초기화.
		if (null != labelScore)
			labelScore.text			= "0";

		labelName.text				= UIUtility.SetLabelTextPossible(labelName, bowlingPlayer.Name, bowlingPlayer.UID);

		int							lastScore	= 0;
		bool						isWin		= false;

		// Own player: LastMyScore, and a win when IsLastWin. Rival: LastRivalScore, and a win when
		// IsLastLose.
		if (true == bowlingPlayer.IsMine)
		{
			lastScore				= BowlingGameSystem.Instance.LastMyScore;
			if (BowlingGameSystem.Instance.IsLastWin)
				isWin				= true;
		}
		else
		{
			lastScore				= BowlingGameSystem.Instance.LastRivalScore;
			if (BowlingGameSystem.Instance.IsLastLose)
				isWin				= true;
		}

		//가장 큰 점수에 따라 Transition 값을 정함.
		int							scoreMax	= BowlingGameSystem.Instance.LastMyScore;
		if(BowlingGameSystem.Instance.LastMyScore < BowlingGameSystem.Instance.LastRivalScore)
			scoreMax						= BowlingGameSystem.Instance.LastRivalScore;
		float transition						= 1f;
		if(scoreMax <= 10)
			transition						= 0.1f;
		else if(scoreMax <= 30)
			transition						= 0.5f;

		// Activated before the coroutine starts, because Unity can't start a coroutine on an
		// inactive object.
		SetActive(true);

		if (null != labelScore)
		{
			if (is_scoreAnim)
			{
				// The animated path counts from 0 to lastScore and hands delegateEnd on. Only the
				// immediate path plays the win animation, and nothing here calls delegateEnd
				// outside the coroutine.
				StartCoroutine(UIUtility.ChipLabelAnim(labelScore, 0.5f, transition + 0.5f, 0
											, lastScore, true, delegateEnd));
			}
			else
			{
				//총합쩜수.
				labelScore.text			= lastScore.ToString();
				//쿠형총 승리일 때 폭죽 애니메이션.
				if (isWin)
					animQuickFireWin.Play();
			}
		}
	}

	//쿠형총이 완전히 끝난 뒤에 티칼라 원래대로 수정.
	private		void OnDisable()
	{
		if(labelScore != null)
			labelScore.color = Color.white;
	}
}
