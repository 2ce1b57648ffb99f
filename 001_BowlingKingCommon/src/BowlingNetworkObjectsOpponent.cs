/*
 * Remembers the starting local pose of each BowlingNetworkObjectOpponent child and puts every one
 * back on each Init call, so the rival lane's objects start every game where the first call found
 * them.
 */
using UnityEngine;

/// <summary>
/// 상대 레인 동기화 대상들 (quick fire): the rival lane's ball and pins, put back in place for a
/// new game.
/// </summary>
public class BowlingNetworkObjectsOpponent : MonoBehaviourObject
{
    Transform[] m_transforms = new Transform[0];
    Vector3[] m_resetPositions = new Vector3[0];
    Quaternion[] m_resetRotations = new Quaternion[0];

    public void Init()
    {
        // Children are gathered only once; with none found the arrays stay empty and the search
        // repeats on the next call.
        if (m_transforms.Length == 0)
        {
            BowlingNetworkObjectOpponent[] networkObjects = GetComponentsInChildren<BowlingNetworkObjectOpponent>();
            m_transforms = new Transform[networkObjects.Length];
            m_resetPositions = new Vector3[networkObjects.Length];
            m_resetRotations = new Quaternion[networkObjects.Length];
            for (int i = 0; i < networkObjects.Length; i++)
            {
                m_transforms[i] = networkObjects[i]._transform;
                m_resetPositions[i] = m_transforms[i].localPosition;
                m_resetRotations[i] = m_transforms[i].localRotation;
            }
        }

        // Local poses are restored, so moving the parent does not disturb the reset.
        for (int i = 0; i < m_transforms.Length; i++)
        {
            m_transforms[i].localPosition = m_resetPositions[i];
            m_transforms[i].localRotation = m_resetRotations[i];
        }
    }
}
