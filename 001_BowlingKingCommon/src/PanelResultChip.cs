/*
 * Lights one pair of chip effects on the result screen, chosen by the game's entry chip.
 */
using UnityEngine;


/// <summary>
/// 결과에 대한 칩의 이펙트입니다.
/// This is the chip effect on the results.
/// </summary>
public class PanelResultChip : MonoBehaviour
{
	public int[] chipEffectValues;
	public GameObject[] chipEffectsMe;
	public GameObject[] chipEffectsRival;

	public void Play()
	{
		int valueCount = chipEffectValues.Length;
		bool isPlayed = false;

		bool isLastWin = BowlingGameSystem.Instance.IsLastWin;
		bool isLastDraw = BowlingGameSystem.Instance.IsLastDraw;
		long entryChip = BowlingGameSystem.Instance.CurrentGameEntryChip;

		// The first threshold at or above the entry chip is picked: with values 100, 1000, 10000
		// and entry 500, index 1 lights. A win shows mine, a loss the rival's, a draw both; an
		// entry above all values lights none.
		for (int index=0; index<valueCount; index++)
		{
			if (!isPlayed && chipEffectValues[index] >= entryChip)
			{
                chipEffectsMe[index].SetActive(isLastWin || isLastDraw);
                chipEffectsRival[index].SetActive(!isLastWin || isLastDraw);
				isPlayed = true;
			}
			else
			{
				chipEffectsMe[index].SetActive(false);
				chipEffectsRival[index].SetActive(false);
			}
		}
	}
}
