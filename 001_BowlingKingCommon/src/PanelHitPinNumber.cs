using UnityEngine;

/// <summary>
/// Shows the pins knocked down by one ball; its content comes from the prefab.
/// </summary>
public class PanelHitPinNumber : UIPopupPanel {
}
