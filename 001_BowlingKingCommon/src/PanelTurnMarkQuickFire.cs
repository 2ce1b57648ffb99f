using UnityEngine;

/// <summary>
/// 퀵파이어의 턴마크 behaviour
/// </summary>
public class PanelTurnMarkQuickFire : MonoBehaviourObject
{
}
