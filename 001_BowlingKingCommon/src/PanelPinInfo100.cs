/*
 * Mirrors the bowling game's pin states onto sprites, giving a standing pin the BlankCircle sprite
 * and a fallen pin the BlackBlank sprite. Update polls BowlingGameSystem every frame. It redraws
 * every cover on the first frame, or as soon as any state differs from the last array drawn.
 * Covers beyond the state array, and states beyond the covers, are left alone.
 */
using UnityEngine;

public class PanelPinInfo100 : MonoBehaviour
{
    public UISprite[] pinCovers;

    private const string cstOnPinSpriteName = "BlankCircle";
    private const string cstOffPinSpriteName = "BlackBlank";

    private bool[] m_lastPinState;

    private void Update()
    {
        if (BowlingGameSystem.Instance == null) return;

        var pinStates = BowlingGameSystem.Instance.PinStates;
        if (pinStates == null) return;

        // 하나라도 변했다면 갱신합시다.!
        if (m_lastPinState == null)
        {
            UpdatePinCover(pinStates);
            return;
        }

        for (int i = 0; i < pinStates.Length; ++i)
        {
            if (pinStates[i] != m_lastPinState[i])
            {
                UpdatePinCover(pinStates);
                break;
            }
        }
    }

    void UpdatePinCover(bool[] pinStates)
    {
        for (int i = 0; i < pinStates.Length; ++i)
        {
            if (i >= pinCovers.Length) break;

            if (pinStates[i])
            {
                //일어선 상태.
                pinCovers[i].spriteName = cstOnPinSpriteName;
            }
            else
            {
                //쓰러진 상태.
                pinCovers[i].spriteName = cstOffPinSpriteName;
            }
        }

        m_lastPinState = pinStates;
    }
}
