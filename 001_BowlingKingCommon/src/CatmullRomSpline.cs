using UnityEngine;

/// <summary>
/// Catmull-Rom 스플라인. p1 에서 p2 까지의 곡선 위 점을 t(0~1)로 구한다. p0, p3 는 양 끝의 기울기를 정한다.
/// </summary>
public static class CatmullRomSpline
{
	public static Vector3 PointOnCurve(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
	{
		float t2 = t * t;
		float t3 = t2 * t;

		return 0.5f * ((2.0f * p1)
			+ (p2 - p0) * t
			+ (2.0f * p0 - 5.0f * p1 + 4.0f * p2 - p3) * t2
			+ (3.0f * p1 - p0 - 3.0f * p2 + p3) * t3);
	}
}
