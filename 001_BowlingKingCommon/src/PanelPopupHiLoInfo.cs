/*
 * Hides an info panel by deactivating itself when its close button is clicked.
 */
using UnityEngine;

public class PanelPopupHiLoInfo : MonoBehaviourObject 
{
	public GameObject btnClose;

	

	void Awake()
	{
		UIEventListener.Get(btnClose).onClick = this.OnClickFunction;
	}
	
	void OnClickFunction(GameObject go)
	{
		if (go == btnClose) {
			SetActive(false);
						
		} 
	}

}
