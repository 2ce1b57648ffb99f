/*
 * Each frame it samples three Catmull-Rom segments from a sliding window of four of the six
 * transforms (p0–p3, p1–p4, p2–p5). Each step computes start and end points 0.05 apart in t.
 */
using UnityEngine;

public class testSpline : MonoBehaviour
{
	public Transform p0, p1, p2, p3, p4, p5;
	// Update is called once per frame
	void Update ()
	{
		// t starts at 0 and grows by 0.05, giving about 20 samples per segment. end is always one
		// step ahead, so it reaches 1.05 if t lands on 1.
		for(float t = 0; t <= 1f ; t+=0.05f)
		{
			Vector3 start = CatmullRomSpline.PointOnCurve(p0.position, p1.position, p2.position, p3.position, t);
			Vector3 end = CatmullRomSpline.PointOnCurve(p0.position, p1.position, p2.position, p3.position, t +0.05f);
		}

		for(float t = 0; t <= 1f ; t+=0.05f)
		{
			Vector3 start = CatmullRomSpline.PointOnCurve(p1.position, p2.position, p3.position, p4.position, t);
			Vector3 end = CatmullRomSpline.PointOnCurve(p1.position, p2.position, p3.position, p4.position, t +0.05f);
		}

		for(float t = 0; t <= 1f ; t+=0.05f)
		{
			Vector3 start = CatmullRomSpline.PointOnCurve(p2.position, p3.position, p4.position, p5.position, t);
			Vector3 end = CatmullRomSpline.PointOnCurve(p2.position, p3.position, p4.position, p5.position, t +0.05f);
		}
	}
}
