using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Stacks UIScrollSections one under another inside a scroll view, in the order they were added.
/// </summary>
public class UIScrollBuilder : MonoBehaviour
{
	private List<UIScrollSection> m_listSection = new List<UIScrollSection>();

	public void AddScrollSection(UIScrollSection section)
	{
		if (section != null && m_listSection.Contains(section) == false)
			m_listSection.Add(section);
	}

	/// <summary>
	/// Each section starts where the one above it ends.
	/// </summary>
	public void Reposition()
	{
		float y = 0f;
		foreach (UIScrollSection section in m_listSection)
		{
			if (section == null)
				continue;
			section.transform.localPosition = new Vector3(0f, -y, 0f);
			y += section.Height;
		}
	}
}
