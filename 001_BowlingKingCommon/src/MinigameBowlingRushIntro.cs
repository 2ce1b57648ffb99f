/// <summary>
/// 볼링러시 시작 연출 (its in-animation is the whole show).
/// </summary>
public class MinigameBowlingRushIntro : UIPopupPanel
{
}
