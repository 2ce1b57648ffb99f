/*
 * Declares a popup panel with an empty constructor and no behaviour beyond UIPopupPanel.
 */
using UnityEngine;
using static CommonDefine;
using BKNetworkFrameworkCS;

public class PanelPopupSpecialOffer : UIPopupPanel 
{
	public PanelPopupSpecialOffer()	
	{
	}	
}
