using UnityEngine;
using BKNetworkFrameworkCS;

/// <summary>
/// One stage of the weekly challenge map. SetInfo binds the challenge, SetState marks it reached
/// (cleared, or the current stage the player stands on), and friends at the stage hang under
/// GetProfileTransform. Tapping a reached stage opens its play popup.
/// </summary>
public class SingleStage : MonoBehaviourObject
{
	public GameObject			m_OnStage;			// Stage reached
	public GameObject			m_OffStage;			// Stage not reached yet
	public Transform			m_ProfilePos;		// Where friends' profiles are shown
	public UILabel				m_labelStage;
	public PanelSingleStarSlot	m_StarSlot;

	private PanelSingleMap		m_panelSingleMap;
	private CNetWeeklyChallenge	m_info;
	private CNetWeeklyChallengeState	m_state;

	void Awake()
	{
		UIEventListener.Get(gameObject).onClick = OnClickStage;
	}

	/// <summary>
	/// Shows the stage as not reached; SetState follows for reached stages.
	/// </summary>
	public void SetInfo(CNetWeeklyChallenge info, PanelSingleMap panelSingleMap)
	{
		m_panelSingleMap = panelSingleMap;
		m_info = info;
		m_state = null;

		m_labelStage.text = info.i32ChallengeID.ToString();
		m_OnStage.SetActive(false);
		m_OffStage.SetActive(true);
		m_StarSlot.SetScore(0);
	}

	/// <summary>
	/// A stage not yet cleared is the current one: the player's profile and the position effect
	/// move onto it.
	/// </summary>
	public void SetState(CNetWeeklyChallengeState state)
	{
		m_state = state;
		m_OnStage.SetActive(true);
		m_OffStage.SetActive(false);
		m_StarSlot.SetScore(state.i32BestScore);

		if (state.bIsClear == false)
		{
			m_panelSingleMap.SetPosMyProfile(GetProfileTransform().position);
			m_panelSingleMap.SetCurPosEffect(_position);
		}
	}

	/// <summary>
	/// Every stage is cleared: the player's profile stays on this last stage.
	/// </summary>
	public void SetAllClearLastStage()
	{
		m_panelSingleMap.SetPosMyProfile(GetProfileTransform().position);
	}

	/// <summary>
	/// A stage not reached yet does nothing; a reached one is played with its best score shown.
	/// </summary>
	void OnClickStage(GameObject go)
	{
		if (m_state != null)
		{
			PopupUI.Instance.OpenSingleStagePlay(m_info.i32ChallengeID, m_info.i32StageID, 0, m_state.i32BestScore);
		}
	}

	public Transform GetProfileTransform()
	{
		return (m_ProfilePos != null) ? m_ProfilePos : _transform;
	}
}
