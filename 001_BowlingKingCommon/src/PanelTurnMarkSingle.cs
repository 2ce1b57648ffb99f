using UnityEngine;

/// <summary>
/// 싱글의 턴마크 behaviour
/// </summary>
public class PanelTurnMarkSingle : MonoBehaviourObject
{
}
