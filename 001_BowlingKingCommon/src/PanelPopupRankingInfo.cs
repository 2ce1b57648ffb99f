/*
 * Ranking help popup: SetType hides all four sections and then shows the one that matches the
 * ranking type, so any other type leaves every section hidden. The close button closes the popup
 * at once.
 */
using UnityEngine;

public class PanelPopupRankingInfo : UIPopupPanel
{
	public GameObject btnClose;

	public GameObject ObjCountry;
	public GameObject ObjGlobal;
	public GameObject ObjFriend;
	public GameObject ObjTournament;
	
	void Awake()
	{
		UIEventListener.Get(btnClose).onClick = OnClickFunction;
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	public void SetType( BKNetworkFrameworkCS.RankingType rankType )
	{
		ObjCountry.SetActive(false);
		ObjGlobal.SetActive(false);
		ObjFriend.SetActive(false);
		ObjTournament.SetActive(false);

		
		if( rankType == BKNetworkFrameworkCS.RankingType.Country )
		{
			ObjCountry.SetActive(true);
			
		}
		else if( rankType == BKNetworkFrameworkCS.RankingType.Global )
		{
			ObjGlobal.SetActive(true);
		}
		else if( rankType == BKNetworkFrameworkCS.RankingType.Friend)
		{
			ObjFriend.SetActive(true);
		}
		else if( rankType == BKNetworkFrameworkCS.RankingType.Tournament)
		{
			ObjTournament.SetActive(true);
		}
		
		
	}
	
	protected override void OnIn(bool isFirstCall)
	{
	}
	
	
	void OnClickFunction(GameObject go)
	{	
		if(btnClose == go)
		{
			OutNow();
		}
	}
	
	
}
