/// <summary>
/// Turn text under the top bar; its content comes from the prefab.
/// </summary>
public class PanelTurnText : UIPopupPanel
{
}
