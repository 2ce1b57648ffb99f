using UnityEngine;

/// <summary>
/// 사가의 턴마크 behaviour
/// </summary>
public class PanelTurnMarkSaga : MonoBehaviourObject
{
	public UILabel m_labelFrame;					// 플레이어의 턴 라벨
	public UILabel m_labelClearScore;
	/// <summary>
	/// Second clear score label, separate from the one above.
	/// </summary>
	public UILabel m_LastlabelClearScore;
}
