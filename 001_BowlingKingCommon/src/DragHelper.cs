using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Measures a drag: how long the finger has been down and its recent movement (0..1 screen units
/// over the last sampleTime seconds), sampled once per frame on first read.
/// </summary>
public static class DragHelper
{
    const float sampleTime = 0.1f;

    static int s_lastFrame = -1;
    static float s_dragStartTime;
    static Vector3 s_dragVector;
    static List<KeyValuePair<float, Vector3>> s_samples = new List<KeyValuePair<float, Vector3>>();

    public static Vector3 CurrentDragVector
    {
        get { Sample(); return s_dragVector; }
    }

    /// <summary>
    /// Seconds since the touch began, 0 when nothing touches the screen.
    /// </summary>
    public static float CurrentDragTime
    {
        get { Sample(); return InputHelper.IsPress ? TimeHelper.time - s_dragStartTime : 0f; }
    }

    static void Sample()
    {
        if (s_lastFrame == Time.frameCount) return;
        // Samples older than last frame may belong to a touch that ended unread.
        bool isFollowing = s_lastFrame == Time.frameCount - 1;
        s_lastFrame = Time.frameCount;

        float now = TimeHelper.time;
        if (InputHelper.IsPress == false)
        {
            s_samples.Clear();
            s_dragVector = Vector3.zero;
            return;
        }
        if (InputHelper.IsPressed || s_samples.Count == 0 || isFollowing == false)
        {
            s_samples.Clear();
            s_dragStartTime = now;
        }

        Vector3 pos = InputHelper.TouchPos01;
        s_samples.Add(new KeyValuePair<float, Vector3>(now, pos));
        while (s_samples.Count > 1 && now - s_samples[1].Key >= sampleTime)
        {
            s_samples.RemoveAt(0);
        }
        s_dragVector = pos - s_samples[0].Value;
    }
}
