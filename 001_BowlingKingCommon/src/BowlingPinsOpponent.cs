using UnityEngine;

/// <summary>
/// 상대 레인의 핀 (quick fire shows the rival's lane beside the player's): only moved by the
/// rival's pin paths.
/// </summary>
public class BowlingPinsOpponent : MonoBehaviourObject
{
    [SerializeField]
    BowlingNetworkObjectsOpponent m_bowlingNetworkObjects;

    public BowlingNetworkObjectsOpponent bowlingNetworkObjects
    {
        get
        {
            if (null == m_bowlingNetworkObjects)
            {
                m_bowlingNetworkObjects = GetComponent<BowlingNetworkObjectsOpponent>();
            }
            return m_bowlingNetworkObjects;
        }
    }

    public void SetActiveNetworkObject(bool isActive)
    {
        if (null != bowlingNetworkObjects)
        {
            bowlingNetworkObjects.enabled = isActive;
        }
    }
}
