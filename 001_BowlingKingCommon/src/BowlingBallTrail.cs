using UnityEngine;


/// <summary>
/// trails and speeds are parallel arrays, and speeds[i] is the threshold for trails[i].
/// </summary>
public class BowlingBallTrail : MonoBehaviourObject
{
    public GameObject[] trails = null;
    public float[] speeds = null;

    /// <summary>
    /// -1 means no trail is active yet, since Awake hides them all.
    /// </summary>
    int m_currentTrail = -1;

    void Awake()
    {
        foreach (var trail in trails)
        {
            if (trail != null)
            {
                trail.SetActive(false);
            }
        }
    }

    void Update()
    {
        // Forward speed is measured along -z, so a ball moving toward +z gives a negative value.
        float speed = -_rigidbody.velocity.z;
        // Scans from the last threshold down and stops at the first one that speed reaches,
        // keeping the active trail when that one is reached.
        for (int i = speeds.Length - 1; i >= 0; --i)
        {
            if (m_currentTrail == i && speeds[i] <= speed)
            {
                break;
            }

            if (speeds[i] <= speed)
            {
                ChangeTrail(i);
                break;
            }
        }
    }

    void ChangeTrail(int idx)
    {
        if (m_currentTrail >= 0 && trails[m_currentTrail] != null)
        {
            trails[m_currentTrail].SetActive(false);
        }

        if (trails[idx] != null)
        {
            trails[idx].SetActive(true);
        }

        m_currentTrail = idx;
    }
}
