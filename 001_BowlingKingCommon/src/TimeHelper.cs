using UnityEngine;

/// <summary>
/// 시간 읽기를 한 곳으로 모은다: the engine's game time, real time and frame steps.
/// </summary>
public static class TimeHelper
{
    public static float time { get { return Time.time; } }
    public static float realtimeSinceStartup { get { return Time.realtimeSinceStartup; } }
    public static float updateDeltaTime { get { return Time.deltaTime; } }
    public static float fixedDeltaTime { get { return Time.fixedDeltaTime; } }
}
