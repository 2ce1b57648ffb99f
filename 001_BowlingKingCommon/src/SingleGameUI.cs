using UnityEngine;

/// <summary>
/// Game UI of a challenge: the one-on-one game UI plus the hurdle hints of challenge frames.
/// </summary>
public class SingleGameUI : GameUI
{
	/// <summary>
	/// Marks a frame whose hurdle the tutorial teaches to jump, so the top bar shows the hint.
	/// </summary>
	public void CheckSingleHurdle(int hurdleId)
	{
		PanelGameTopSingle panelGameTopSingle = panelGameTop as PanelGameTopSingle;
		if (null != panelGameTopSingle)
		{
			panelGameTopSingle.bIsJumpHurdle = ShardConfigInfo.Instance.IsJumpHurdle(hurdleId.ToString());
		}
	}
}
