/*
 * Declares a popup panel type that adds nothing to UIPopupPanel.
 */
using UnityEngine;

public class PanelPopupCharacterInfo : UIPopupPanel
{
    public PanelPopupCharacterInfo()
    {
    }
}
