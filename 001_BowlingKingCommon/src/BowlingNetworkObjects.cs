using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 핀/공 경로 동기화. The bowler's client sends its pins' positions while the ball rolls
/// (Control); the other clients place the pins and the ball on the paths the server relays
/// (View), replayed on the sender's timeline. Solo games control without sending.
/// </summary>
public class BowlingNetworkObjects : MonoBehaviourObject
{
    class PinPath
    {
        public float time;
        public List<Vector3> positions;
        public List<Quaternion> rotations;
    }

    class BallPath
    {
        public float time;
        public Vector3 position;
    }

    Queue<PinPath> m_pinPaths = new Queue<PinPath>();
    Queue<BallPath> m_ballPaths = new Queue<BallPath>();

    bool m_isReceive;
    bool m_isControl;
    bool m_isSend;
    bool m_isView;
    float m_controlStartTime;
    float m_nextSendTime;
    float m_viewStartTime = -1f;

    /// <summary>
    /// The synced pins: the BowlingNetworkObjects under this one, else the pin set's pins.
    /// </summary>
    List<Transform> PinTransforms
    {
        get
        {
            List<Transform> transforms = new List<Transform>();
            foreach (BowlingNetworkObject networkObject in GetComponentsInChildren<BowlingNetworkObject>())
            {
                transforms.Add(networkObject._transform);
            }
            BowlingPins bowlingPins = GetComponent<BowlingPins>();
            if (transforms.Count == 0 && null != bowlingPins)
            {
                transforms.AddRange(bowlingPins.pins);
            }
            return transforms;
        }
    }

    /// <summary>
    /// isReceive: this lane shows other players' throws from the network.
    /// </summary>
    public void Init(bool isReceive)
    {
        m_isReceive = isReceive;
        m_isControl = false;
        m_isView = false;
        ClearNetworkObjListInfo();
        InitNetworkDelay();
    }

    /// <summary>
    /// The local player bowls; isLocalOnly when nobody else needs the paths.
    /// </summary>
    public void Control(bool isLocalOnly)
    {
        m_isView = false;
        m_isControl = true;
        m_isSend = !isLocalOnly;
        m_controlStartTime = TimeHelper.time;
        m_nextSendTime = m_controlStartTime;
    }

    public void StopControl()
    {
        m_isControl = false;
    }

    /// <summary>
    /// Another player bowls: show the paths the server relays.
    /// </summary>
    public void View()
    {
        m_isControl = false;
        m_isView = true;
        InitNetworkDelay();
        if (m_isReceive)
        {
            BKNetwork.Instance.NotifyNewPinPath = OnNotifyNewPinPath;
            BKNetwork.Instance.NotifyNewBallPath = OnNotifyNewBallPath;
        }
    }

    /// <summary>
    /// The next received path starts the replay clock again.
    /// </summary>
    public void InitNetworkDelay()
    {
        m_viewStartTime = -1f;
    }

    public void ClearNetworkObjListInfo()
    {
        m_pinPaths.Clear();
        m_ballPaths.Clear();
        if (m_isReceive)
        {
            BKNetwork.Instance.NotifyNewPinPath = null;
            BKNetwork.Instance.NotifyNewBallPath = null;
        }
    }

    void Update()
    {
        if (m_isControl && m_isSend && TimeHelper.time >= m_nextSendTime && PrefabManager.Instance.bowlingBall.IsInProcess)
        {
            BKNetwork.Instance.NewSendPinPath(TimeHelper.time - m_controlStartTime, PinTransforms);
            m_nextSendTime = TimeHelper.time + BowlingDefine.networkUpdateRateRealTime;
        }

        if (m_isView && m_viewStartTime >= 0f)
        {
            float playTime = TimeHelper.time - m_viewStartTime;
            while (m_pinPaths.Count > 0 && m_pinPaths.Peek().time <= playTime)
            {
                ApplyPinPath(m_pinPaths.Dequeue());
            }
            while (m_ballPaths.Count > 0 && m_ballPaths.Peek().time <= playTime)
            {
                BowlingNetworkObject ball = PrefabManager.Instance.ballNetworkObject;
                BallPath ballPath = m_ballPaths.Dequeue();
                if (null != ball)
                {
                    ball.SetPath(ballPath.position, ball._rotation);
                }
            }
        }
    }

    void ApplyPinPath(PinPath pinPath)
    {
        List<Transform> transforms = PinTransforms;
        for (int i = 0; i < transforms.Count && i < pinPath.positions.Count && i < pinPath.rotations.Count; i++)
        {
            transforms[i].position = pinPath.positions[i];
            transforms[i].rotation = pinPath.rotations[i];
        }
    }

    bool IsCurrentPlayer(int id)
    {
        BowlingPlayer player = BowlingPlayerManager.Instance.CurrentPlayer;
        return null != player && (player.PID == id || player.ActorID == id);
    }

    void StartView(float time)
    {
        if (m_viewStartTime < 0f)
        {
            m_viewStartTime = TimeHelper.time - time;
        }
    }

    void OnNotifyNewPinPath(int nTargetPID, float time, List<Vector3> positions, List<Quaternion> rotations)
    {
        if (m_isView == false || IsCurrentPlayer(nTargetPID) == false) return;

        StartView(time);
        PinPath pinPath = new PinPath();
        pinPath.time = time;
        pinPath.positions = positions;
        pinPath.rotations = rotations;
        m_pinPaths.Enqueue(pinPath);
    }

    void OnNotifyNewBallPath(int nTargetPID, float time, Vector3 position)
    {
        if (m_isView == false || IsCurrentPlayer(nTargetPID) == false) return;

        StartView(time);
        BallPath ballPath = new BallPath();
        ballPath.time = time;
        ballPath.position = position;
        m_ballPaths.Enqueue(ballPath);
    }
}
