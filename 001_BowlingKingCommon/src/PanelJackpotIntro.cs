/// <summary>
/// Intro shown when a jackpot-king game starts; its content comes from the prefab.
/// </summary>
public class PanelJackpotIntro : UIPopupPanel
{
}
