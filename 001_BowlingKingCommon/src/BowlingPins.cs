using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 핀 세트 (10 or 100 pins). The pins fall under the engine's physics; their state is read from
/// their transforms: a pin tilted past fallAngle, dropped off the deck, or swept away (inactive)
/// is down. PinState is true for a standing pin.
/// </summary>
public class BowlingPins : MonoBehaviourObject
{
    [SerializeField]
    BowlingNetworkObjects m_bowlingNetworkObjects;

    /// <summary>
    /// 핀 경로 동기화 (pins and ball of this lane); the one beside the pins unless set in the prefab.
    /// </summary>
    public BowlingNetworkObjects bowlingNetworkObjects
    {
        get
        {
            if (null == m_bowlingNetworkObjects)
            {
                m_bowlingNetworkObjects = GetComponent<BowlingNetworkObjects>();
            }
            return m_bowlingNetworkObjects;
        }
    }

    /// <summary>
    /// The pins; when the prefab has none they are built in a triangle by SetPinSet.
    /// </summary>
    public Transform[] pins = new Transform[0];
    public float fallAngle = 30f;
    public float fallHeight = 0.1f;
    public float pinSpacing = 0.3048f;

    Vector3[] m_resetPositions = new Vector3[0];
    Quaternion[] m_resetRotations = new Quaternion[0];
    bool[] m_pinStates = new bool[0];
    bool[] m_roundStartStates = new bool[0];
    int m_pinSetId;
    List<GameObject> m_pinAssets = new List<GameObject>();

    #region state
    public bool[] PinState
    {
        get { return (bool[])m_pinStates.Clone(); }
        set
        {
            if (value == null) return;
            for (int i = 0; i < m_pinStates.Length && i < value.Length; i++)
            {
                m_pinStates[i] = value[i];
            }
        }
    }

    /// <summary>
    /// PinState packed eight pins to a byte (pin i is bit i%8 of byte i/8), for the 100-pin score.
    /// </summary>
    public List<byte> PinState2
    {
        get
        {
            List<byte> states = new List<byte>();
            for (int i = 0; i < m_pinStates.Length; i++)
            {
                if (i % 8 == 0) states.Add(0);
                if (m_pinStates[i]) states[i / 8] |= (byte)(1 << (i % 8));
            }
            return states;
        }
    }

    /// <summary>
    /// Pins knocked down by this throw, as of the last UpdatePins.
    /// </summary>
    public int FallCount
    {
        get
        {
            int count = 0;
            for (int i = 0; i < m_pinStates.Length; i++)
            {
                if (m_roundStartStates[i] && m_pinStates[i] == false) count++;
            }
            return count;
        }
    }

    /// <summary>
    /// Pins standing right now, read from the transforms.
    /// </summary>
    public int CurrentNoFallCount
    {
        get
        {
            int count = 0;
            for (int i = 0; i < m_roundStartStates.Length; i++)
            {
                if (m_roundStartStates[i] && IsStanding(i)) count++;
            }
            return count;
        }
    }

    bool IsStanding(int index)
    {
        Transform pin = pins[index];
        if (pin == null || pin.gameObject.activeSelf == false)
        {
            return false;
        }
        float cosAngle = Vector3.Dot(pin.localRotation * Vector3.up, m_resetRotations[index] * Vector3.up);
        return cosAngle >= (float)System.Math.Cos(fallAngle * System.Math.PI / 180.0) && pin.localPosition.y > m_resetPositions[index].y - fallHeight;
    }

    /// <summary>
    /// 투구 결과를 읽는다.
    /// </summary>
    public void UpdatePins()
    {
        for (int i = 0; i < m_pinStates.Length; i++)
        {
            m_pinStates[i] = m_roundStartStates[i] && IsStanding(i);
        }
    }

    /// <summary>
    /// The standing pins have not been moved since the rack was set.
    /// </summary>
    public bool ValidPinPos()
    {
        for (int i = 0; i < m_roundStartStates.Length; i++)
        {
            if (m_roundStartStates[i] && Vector3.Distance(pins[i].localPosition, m_resetPositions[i]) > 0.01f)
            {
                return false;
            }
        }
        return true;
    }
    #endregion

    #region rack
    int PinCount
    {
        get { return GameManager.Instance.IsJackpotKing() || GameManager.Instance.IsMatchingPin100() ? 100 : BowlingDefine.defaultPinCount; }
    }

    /// <summary>
    /// 핀 배치: racks the pins of pin set pinSetId, building them in rows of 1, 2, 3, ... when the
    /// prefab brings none.
    /// </summary>
    public void SetPinSet(int pinSetId)
    {
        m_pinSetId = pinSetId;

        if (pins.Length == 0)
        {
            int count = PinCount;
            pins = new Transform[count];
            for (int i = 0, row = 0, column = 0; i < count; i++)
            {
                GameObject pin = new GameObject(string.Format("Pin{0:000}", i + 1));
                pin.tag = "pin";
                pin.transform.SetParent(_transform, false);
                pin.transform.localPosition = new Vector3((column - row * 0.5f) * pinSpacing, 0f, -row * pinSpacing * 0.866f);
                pins[i] = pin.transform;

                if (++column > row)
                {
                    row++;
                    column = 0;
                }
            }
        }

        if (m_resetPositions.Length != pins.Length)
        {
            m_resetPositions = new Vector3[pins.Length];
            m_resetRotations = new Quaternion[pins.Length];
            m_pinStates = new bool[pins.Length];
            m_roundStartStates = new bool[pins.Length];
            for (int i = 0; i < pins.Length; i++)
            {
                m_resetPositions[i] = pins[i].localPosition;
                m_resetRotations[i] = pins[i].localRotation;
            }
        }
    }

    /// <summary>
    /// A new frame racks every pin. A later throw stands only the pins PinState keeps up and sweeps
    /// the rest away; with none left up (the last frame after a strike or spare) the rack is full
    /// again.
    /// </summary>
    public void Reset(bool isResetFrame)
    {
        if (pins.Length == 0 || m_pinStates.Length != pins.Length)
        {
            SetPinSet(m_pinSetId);
        }

        bool isAllDown = System.Array.IndexOf(m_pinStates, true) < 0;
        for (int i = 0; i < pins.Length; i++)
        {
            bool isStanding = isResetFrame || isAllDown || m_pinStates[i];
            pins[i].localPosition = m_resetPositions[i];
            pins[i].localRotation = m_resetRotations[i];
            pins[i].gameObject.SetActive(isStanding);
            m_pinStates[i] = isStanding;
            m_roundStartStates[i] = isStanding;
        }
    }

    /// <summary>
    /// 트릭샷: the pins stand on the rail positions the layout names; pins past its list sit out.
    /// </summary>
    public void SetPinPos(TrickShotInfo trickShotInfo, BowlingRail bowlingRail)
    {
        if (trickShotInfo == null || trickShotInfo.PinPos == null || bowlingRail == null)
        {
            return;
        }

        for (int i = 0; i < pins.Length; i++)
        {
            bool isUse = i < trickShotInfo.PinPos.Length;
            if (isUse)
            {
                pins[i].position = bowlingRail.GetPos(trickShotInfo.PinPos[i]);
                m_resetPositions[i] = pins[i].localPosition;
            }
            pins[i].gameObject.SetActive(isUse);
            m_pinStates[i] = isUse;
            m_roundStartStates[i] = isUse;
        }
    }
    #endregion

    #region asset
    /// <summary>
    /// Dresses the pins in the models of pin pinId.
    /// </summary>
    public void SetPin(int pinId)
    {
        UnloadPinAsset();

        for (int i = 0; i < pins.Length; i++)
        {
            GameObject asset = BowlingPinAssetManager.Instance.GetPinAsset(pinId, i + 1);
            if (asset == null)
            {
                continue;
            }

            GameObject pinAsset = Instantiate(asset);
            pinAsset.transform.SetParent(pins[i], false);
            pinAsset.SetActive(true);
            m_pinAssets.Add(pinAsset);
        }
    }

    public void UnloadPinAsset()
    {
        foreach (GameObject pinAsset in m_pinAssets)
        {
            if (pinAsset != null)
            {
                Destroy(pinAsset);
            }
        }
        m_pinAssets.Clear();
    }
    #endregion

    /// <summary>
    /// Network games sync the pins' paths; solo games don't.
    /// </summary>
    public void SetActiveNetworkObject(bool isActive)
    {
        if (null != bowlingNetworkObjects)
        {
            bowlingNetworkObjects.enabled = isActive;
        }
    }
}
