/*
 * One scroll entry: index, id, prefab and an init callback that receives the entry by ref.
 */
using UnityEngine;

public class UIScrollContent
{
	public int nIndex;
	public string id;
	public GameObject prefab;
	public OnInitContent onInitContent;
	
	public delegate void OnInitContent( ref UIScrollContent content, GameObject go );
}
