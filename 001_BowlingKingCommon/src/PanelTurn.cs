/// <summary>
/// Turn mark over the lane (prefab PanelTurnMark); its content comes from the prefab.
/// </summary>
public class PanelTurn : UIPopupPanel
{
}
