// Stand-in for NGUI's NGUITools: lookups over the engine stand-in's hierarchy.
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T c = t.GetComponent<T>();
			if (c != null) return c;
		}
		return null;
	}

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
