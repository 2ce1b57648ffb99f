/*
 * Popup panel with no behaviour beyond its UIPopupPanel base.
 */
using UnityEngine;

public class PanelPopupGameMatchRefusal : UIPopupPanel 
{
}
