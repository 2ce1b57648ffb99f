using UnityEngine;

/// <summary>
/// 잭팟킹의 턴마크 behaviour
/// </summary>
public class PanelTurnMarkJackpot : MonoBehaviourObject
{
	public UILabel m_labelFrame;					// 플레이어의 턴 라벨
}
