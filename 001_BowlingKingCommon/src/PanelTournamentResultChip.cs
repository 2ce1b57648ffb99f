/*
 * Shows one chip result object for the final, win, draw or loss, after Init has hidden all three.
 */
using UnityEngine;

public class PanelTournamentResultChip : MonoBehaviour
{
	public GameObject goWin;

	public GameObject goDraw;

	public GameObject goLose;

	public void Init()
	{
		this.goWin.SetActive(false);
		this.goDraw.SetActive(false);
		this.goLose.SetActive(false);
	}

	/// <summary>
	/// A win takes priority over a draw, and anything else shows the loss object.
	/// </summary>
	public void Play()
	{
		bool isLastWin = BowlingGameSystem.Instance.IsLastWin;
		bool isLastDraw = BowlingGameSystem.Instance.IsLastDraw;
		if (isLastWin)
		{
			this.goWin.SetActive(true);
		}
		else if (isLastDraw)
		{
			this.goDraw.SetActive(true);
		}
		else
		{
			this.goLose.SetActive(true);
		}
	}
}
