using UnityEngine;

/// <summary>
/// 레인(레일): the positions obstacles and trick-shot pins are placed at, and the gutter guard
/// the no-gutter item raises. Without placed markers, positions step down the lane from the rail.
/// </summary>
public class BowlingRail : MonoBehaviourObject
{
    /// <summary>
    /// 장애물 위치 (by position index).
    /// </summary>
    public Transform[] hurdlePositions = new Transform[0];
    /// <summary>
    /// 트릭샷 위치 (by position index).
    /// </summary>
    public Transform[] positions = new Transform[0];
    /// <summary>
    /// 거터 방어막.
    /// </summary>
    public GameObject gutterDefence;
    public float positionSpacing = 1.0f;

    public void ReadyGame()
    {
        StopGutterDefence();
    }

    /// <summary>
    /// The rail's own animation restarts with each throw.
    /// </summary>
    public void PlayRound()
    {
        if (null != _animation)
        {
            _animation.Rewind();
            _animation.Play();
        }
    }

    public void PlayGutterDefence()
    {
        if (null != gutterDefence)
        {
            gutterDefence.SetActive(true);
        }
    }

    public void StopGutterDefence()
    {
        if (null != gutterDefence)
        {
            gutterDefence.SetActive(false);
        }
    }

    public Vector3 GetHurdlePos(int posIndex)
    {
        return GetPosition(hurdlePositions, posIndex);
    }

    public Vector3 GetPos(int posIndex)
    {
        return GetPosition(positions, posIndex);
    }

    Vector3 GetPosition(Transform[] markers, int posIndex)
    {
        if (posIndex >= 0 && posIndex < markers.Length && null != markers[posIndex])
        {
            return markers[posIndex].position;
        }
        return _position + Vector3.back * (posIndex * positionSpacing);
    }
}
