using UnityEngine;

/// <summary>
/// 싱글의 턴마크 behaviour
/// </summary>
public class PanelTurnMarkSingle : MonoBehaviourObject
{
	public UILabel m_labelFrame;					// 플레이어의 턴 라벨
}
