/// <summary>
/// Opening show of Bowling Rush. Its in-animation is the whole show.
/// </summary>
public class MinigameBowlingRushIntro : UIPopupPanel
{
}
