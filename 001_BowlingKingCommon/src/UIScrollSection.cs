using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One block of a scroll list built by UIScrollBuilder. It holds UIScrollContent entries and makes
/// one object per entry from the entry's prefab, stacked downward cellHeight apart.
/// </summary>
public class UIScrollSection : MonoBehaviour
{
	public float cellHeight = 100f;

	private List<UIScrollContent>			m_listContent = new List<UIScrollContent>();
	private Dictionary<string, GameObject>	m_dicRealContents = new Dictionary<string, GameObject>();
	private float							m_height;

	/// <summary>
	/// The objects made so far, by content id.
	/// </summary>
	public Dictionary<string, GameObject> RealContents
	{
		get { return m_dicRealContents; }
	}

	/// <summary>
	/// Height taken by the section, as of the last CalculateBounds or Refresh.
	/// </summary>
	public float Height
	{
		get { return m_height; }
	}

	/// <summary>
	/// A content whose id is already in the section is not added twice.
	/// </summary>
	public void AddScrollContent(UIScrollContent content)
	{
		if (content == null || GetExistScrollContent(content.id) != null)
			return;
		m_listContent.Add(content);
	}

	public UIScrollContent GetExistScrollContent(string id)
	{
		return m_listContent.Find(content => content.id == id);
	}

	public void RemoveScrollContent(string id)
	{
		m_listContent.RemoveAll(content => content.id == id);

		GameObject go;
		if (m_dicRealContents.TryGetValue(id, out go))
		{
			m_dicRealContents.Remove(id);
			if (go != null)
				Destroy(go);
		}
	}

	public void AllRemoveScrollContent()
	{
		m_listContent.Clear();
		foreach (GameObject go in m_dicRealContents.Values)
		{
			if (go != null)
				Destroy(go);
		}
		m_dicRealContents.Clear();
		m_height = 0f;
	}

	public void CalculateBounds()
	{
		m_height = m_listContent.Count * cellHeight;
	}

	/// <summary>
	/// Makes the objects still missing, hands each new one to its content's onInitContent, and
	/// lays them all out in content order.
	/// </summary>
	public void Refresh()
	{
		for (int i = 0; i < m_listContent.Count; ++i)
		{
			UIScrollContent content = m_listContent[i];
			GameObject go;
			if (m_dicRealContents.TryGetValue(content.id, out go) == false || go == null)
			{
				if (content.prefab == null)
					continue;

				go = (GameObject)Instantiate(content.prefab);
				go.transform.parent = transform;
				go.transform.localScale = Vector3.one;
				go.SetActive(true);
				m_dicRealContents[content.id] = go;

				if (content.onInitContent != null)
				{
					content.onInitContent(ref content, go);
					m_listContent[i] = content;
				}
			}
			go.transform.localPosition = new Vector3(0f, -i * cellHeight, 0f);
		}
		CalculateBounds();
	}
}
