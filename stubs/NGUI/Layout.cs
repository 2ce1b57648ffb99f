// Stand-in for NGUI's layout parts (UIGrid, UITable, UIWrapContent, UIPanel, UIAnchor, UIRoot): ordering and placing of child objects, no drawing or clipping.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Sorting { None, Alphabetic }

	public Sorting sorting = Sorting.None;
	public bool sorted;		// NGUI 2.x: true sorts by name
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool repositionNow;

	void Start() { Reposition(); }

	void Update()
	{
		if (repositionNow) { repositionNow = false; Reposition(); }
	}

	/// <summary>Places the active children in one row, cellWidth apart, in sibling or name order.</summary>
	public void Reposition()
	{
		List<Transform> list = NGUITools.ActiveChildren(transform, sorted || sorting == Sorting.Alphabetic);
		for (int i = 0; i < list.Count; ++i)
			list[i].localPosition = new Vector3(i * cellWidth, 0f, list[i].localPosition.z);
	}
}

public class UITable : MonoBehaviour
{
	public enum Sorting { None, Alphabetic }

	public Sorting sorting = Sorting.None;

	/// <summary>Stacks the active children downwards in sibling or name order, each row as tall as its first widget.</summary>
	public void Reposition()
	{
		float y = 0f;
		foreach (Transform t in NGUITools.ActiveChildren(transform, sorting == Sorting.Alphabetic))
		{
			t.localPosition = new Vector3(0f, y, t.localPosition.z);
			UIWidget w = t.GetComponentInChildren<UIWidget>();
			y -= w != null ? w.height : 0f;
		}
	}
}

public class UIWrapContent : MonoBehaviour
{
	public void SortAlphabetically()
	{
		List<Transform> list = NGUITools.ActiveChildren(transform, true);
		for (int i = 0; i < list.Count; ++i)
			list[i].localPosition = new Vector3(i * 100f, 0f, list[i].localPosition.z);
	}
}

public class UIPanel : MonoBehaviour
{
	// Nothing is clipped here, so everything counts as visible.
	public bool IsVisible(Vector3 worldPos) { return true; }
	public bool IsVisible(UIWidget w) { return true; }
}

public class UIAnchor : MonoBehaviour
{
	public Vector2 pixelOffset;
}

public class UIRoot : MonoBehaviour
{
	static readonly List<UIRoot> s_roots = new List<UIRoot>();

	void OnEnable() { s_roots.Add(this); }
	void OnDisable() { s_roots.Remove(this); }

	/// <summary>Sends funcName to every object under each active UIRoot.</summary>
	public static void Broadcast(string funcName)
	{
		foreach (UIRoot root in s_roots.ToArray())
			if (root != null) root.BroadcastMessage(funcName, null, SendMessageOptions.DontRequireReceiver);
	}
}
