/*
 * Declares a popup panel type that adds no behaviour to UIPopupPanel.
 */
using UnityEngine;

public class PanelNetworkUnstable : UIPopupPanel 
{
}
