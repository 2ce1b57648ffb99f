using UnityEngine;

/// <summary>
/// Reads the input: the first touch (pressed this frame, held, where), the back key and the
/// device tilt.
/// </summary>
public static class InputHelper
{
    static int s_lastFrame = -1;
    static bool s_isPress;
    static bool s_wasPress;

    static void Sample()
    {
        if (s_lastFrame == Time.frameCount) return;
        // A press seen last frame is still held; one seen longer ago may have ended unread.
        s_wasPress = s_isPress && s_lastFrame == Time.frameCount - 1;
        s_lastFrame = Time.frameCount;

        s_isPress = Input.touchCount > 0;
    }

    public static bool IsPressedBackButton { get { return Input.GetKeyDown(KeyCode.Escape); } }

    /// <summary>
    /// The touch began this frame.
    /// </summary>
    public static bool IsPressed
    {
        get { Sample(); return s_isPress && !s_wasPress; }
    }

    /// <summary>
    /// A finger is on the screen.
    /// </summary>
    public static bool IsPress
    {
        get { Sample(); return s_isPress; }
    }

    /// <summary>
    /// Screen position of the touch, in pixels.
    /// </summary>
    public static Vector3 TouchPos
    {
        get
        {
            if (Input.touchCount <= 0) return Vector3.zero;
            Vector2 pos = Input.GetTouch(0).position;
            return new Vector3(pos.x, pos.y, 0f);
        }
    }

    /// <summary>
    /// The touch position scaled to 0..1 of the screen.
    /// </summary>
    public static Vector3 TouchPos01
    {
        get
        {
            Vector3 pos = TouchPos;
            return new Vector3(pos.x / Screen.width, pos.y / Screen.height, 0f);
        }
    }

    public static Vector3 tilt { get { return Input.acceleration; } }
}
