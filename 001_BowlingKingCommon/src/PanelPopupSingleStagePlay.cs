using UnityEngine;

public class PanelPopupSingleStagePlay : UIPopupPanel 
{
	public UILabel	m_LBStage;

	/// <summary>
	/// Star slots are switched on in order from index 0, so SetInfo expects exactly three entries.
	/// </summary>
	public GameObject[] m_goStarSlot = new GameObject[3];

	public GameObject btnEnter;	

	public UILabel	UILabelScore;

	private int 	m_nChallengeID;
	private int 	m_nStageID;
	private int		m_nMissionID;

	private void Awake()
	{
		UIEventListener.Get( btnEnter ).onClick = OnClickFunction;
	}

	protected override void OnIn( bool isFirstCall )
	{

	}


	/// <summary>
	/// Stores the ids that Enter will use, then fills the stage label, the score and the stars. The
	/// label shows the challenge id, not the stage id.
	/// </summary>
	public void SetInfo( int nChallengeID, int nStageID, int nMissionID, int nScore )
	{
		m_nChallengeID = nChallengeID;
		m_nStageID = nStageID;
		m_nMissionID = nMissionID;

		m_LBStage.text = Localization.Get( "PanelSingleIntro_StageNum", m_nChallengeID );

		// Stars go by strict thresholds: above CheckSingleStar2 gives three, above
		// CheckSingleStar1 gives two, above 0 gives one, and otherwise none. A score exactly equal
		// to CheckSingleStar2 fails the first test and falls through to the next.
		if( nScore > ShardConfigInfo.Instance.CheckSingleStar2 )
		{
			for( int i=0; i<3; i++ )
			{
				m_goStarSlot[i].SetActive( true );
			}
		}
		else if( nScore > ShardConfigInfo.Instance.CheckSingleStar1 )
		{
			m_goStarSlot[0].SetActive( true );
			m_goStarSlot[1].SetActive( true );
			m_goStarSlot[2].SetActive( false );
		}
		else if( nScore > 0 )
		{
			m_goStarSlot[0].SetActive( true );
			m_goStarSlot[1].SetActive( false );
			m_goStarSlot[2].SetActive( false );
		}
		else
		{
			for( int i=0; i<3; i++ )
			{
				m_goStarSlot[i].SetActive( false );
			}
		}

		UILabelScore.text = Localization.Get( "Number", nScore );
	}

	private void OnClickFunction( GameObject go )
	{
		if( go == btnEnter )
		{
			// The mission and challenge ids, the stage index and the current lane must all be set
			// before the phase changes to SingleGameReady.
			GameManager.Instance.CurMissionGroupID = m_nMissionID;
			GameManager.Instance.CurChallengeID = m_nChallengeID;
			StageManager.Instance.SetStageIndex(m_nStageID, CommonDefine.StageObjectKeys.My, EquipmentManager.Instance.CurrentLaneId);
			PhaseManager.Instance.ChangePhase( CommonDefine.Phase.SingleGameReady );
		}
	}
}
