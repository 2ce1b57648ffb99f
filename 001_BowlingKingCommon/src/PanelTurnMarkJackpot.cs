using UnityEngine;

/// <summary>
/// 잭팟킹의 턴마크 behaviour
/// </summary>
public class PanelTurnMarkJackpot : MonoBehaviourObject
{
}
