using UnityEngine;

/// <summary>
/// 퀵파이어의 턴마크 behaviour
/// </summary>
public class PanelTurnMarkQuickFire : MonoBehaviourObject
{
	public UILabel m_labelFrame;					// 플레이어의 턴 라벨
}
