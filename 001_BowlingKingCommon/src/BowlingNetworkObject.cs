using UnityEngine;

/// <summary>
/// 네트워크 동기화 대상 하나 (the ball or a pin): the sender reads its transform, the viewer
/// places it on the received path.
/// </summary>
public class BowlingNetworkObject : MonoBehaviourObject
{
    public void SetPath(Vector3 position, Quaternion rotation)
    {
        _transform.position = position;
        _transform.rotation = rotation;
    }
}
