/*
 * Each frame it caches the UIWidget on first need and compares its color with white.
 */
using UnityEngine;

public class test2 : MonoBehaviourObject
{
	private UIWidget m_widget;

	void Update ()
	{
		if (m_widget == null)
		{
			m_widget = GetComponent<UIWidget>();
		}

		if (m_widget.color != Color.white)
		{
		}
	}
}
