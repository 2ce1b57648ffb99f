using UnityEngine;

/// <summary>
/// 사가 상단 behaviour
/// </summary>
public class PanelSagaGameTop : PanelGameTopBase
{
	public PanelGameTopSinglePlayer m_PanelGameTopSinglePlayer;
	public UILabel m_labelRound;                // 챌린지 타이틀 라벨
	public UILabel m_labelClearScore;           // 클리어 스코어
	public Transform m_tfThumb;                 // 차후 프로필 사진이 표시될 곳

	public GameObject	m_PinInfo;

	/// <summary>
	/// Both hooks are empty, so playing or stopping the game changes nothing in this panel.
	/// </summary>
	protected override void OnPlayGame()
	{
	}

	protected override void OnStopGame()
	{
	}
}
