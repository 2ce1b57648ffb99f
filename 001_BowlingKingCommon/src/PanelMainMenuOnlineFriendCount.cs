/*
 * Shows the number of online friends as a badge, hidden when the number is zero. It is read only
 * when the object is enabled.
 */
using UnityEngine;

public class PanelMainMenuOnlineFriendCount : MonoBehaviour 
{
	public GameObject countObject;
	public UILabel labelCount;
	
	#region Unity Game Cycle
	void OnEnable()
	{
		Play();
	}
	#endregion
	
	private void Play()
	{
		int count = FriendManager.Instance.GetOnlineFriendCount();
		countObject.SetActive((count > 0));
		labelCount.text = count.ToString();
	}
}
