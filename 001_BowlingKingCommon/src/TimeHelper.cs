using UnityEngine;

/// <summary>
/// Reads the time in one place: the engine's game time, real time and frame steps.
/// </summary>
public static class TimeHelper
{
    public static float time { get { return Time.time; } }
    public static float realtimeSinceStartup { get { return Time.realtimeSinceStartup; } }
    public static float updateDeltaTime { get { return Time.deltaTime; } }
    public static float fixedDeltaTime { get { return Time.fixedDeltaTime; } }
}
