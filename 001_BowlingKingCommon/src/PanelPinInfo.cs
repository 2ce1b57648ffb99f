/*
 * Mirrors the bowling game's pin states onto paired cover objects, activating a pin's pinCovers
 * entry when its state is true and its noPinCovers entry when it is false. Update polls
 * BowlingGameSystem every frame and redraws on the first frame or when any state differs from the
 * last array drawn.
 */
using UnityEngine;

public class PanelPinInfo : MonoBehaviour
{
    public GameObject[] pinCovers;
    public GameObject[] noPinCovers;

    private bool[] m_lastPinState;

    private void Update()
    {
        if (BowlingGameSystem.Instance == null) return;

        var pinStates = BowlingGameSystem.Instance.PinStates;
        if (pinStates == null) return;

        // 하나라도 변했다면 갱신합시다.!
        if(m_lastPinState == null)
        {
            UpdatePinCover(pinStates);
            return ;
        }

        for(int i=0; i<pinStates.Length; ++i)
        {
            if(pinStates[i] != m_lastPinState[i])
            {
                UpdatePinCover(pinStates);
                break;
            }
        }
    }

    void UpdatePinCover(bool[] pinStates)
    {
        for (int i = 0; i < pinStates.Length;++i)
        {
            // States beyond the number of covers are ignored.
            if (i >= pinCovers.Length) break;
            pinCovers[i].SetActive(pinStates[i]);
            noPinCovers[i].SetActive(!pinStates[i]);
        }

        m_lastPinState = pinStates;
    }
}
