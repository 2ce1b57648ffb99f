// Stand-in for NGUI's NGUITools: lookups over the engine stand-in's hierarchy.
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
	public static T FindInParents<T>(GameObject go) where T : Component { return go == null ? null : go.GetComponentInParent<T>(); }

	// The active children of t, in sibling order or by name.
	internal static List<Transform> ActiveChildren(Transform t, bool byName)
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < t.childCount; ++i)
			if (t.GetChild(i).gameObject.activeSelf) list.Add(t.GetChild(i));
		if (byName) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		return list;
	}
}
