/// <summary>
/// Popup after a jackpot-king result that offers a video ad; its content comes from the prefab.
/// </summary>
public class PanelJackpotResultAd : UIPopupPanel
{
}
