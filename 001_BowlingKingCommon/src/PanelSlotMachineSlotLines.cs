/*
 * Drives all reels together. PlayLoop starts every reel and a looping sound. Stop swaps that loop
 * for a stop sound, hands the three icons of a result id to the reels in random order, and stops
 * each reel 0.3 s after the one before it. Update fires the end callback once the last reel's stop
 * time has passed, then clears it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PanelSlotMachineSlotLines : MonoBehaviour
{
	public delegate void SlotEndDelegate();
	public PanelSlotMachineSlotLine[] panelSlotMachineSlotLines;

	public AudioClip loopAudioClip;
	public AudioClip stopAudioClip;

	private const float defalutStopTime = 1.5f;
	private const float stopDelay = 0.3f;

	public bool m_isStoping;
	public float m_stopingEndTime;
	public SlotEndDelegate m_endDelegate;

	private void Update()
	{
		// The A key spins all reels; the S key stops them on id 0 with no callback.
		if(Input.GetKeyDown(KeyCode.A))
		{
			PlayLoop();
		}

		if(Input.GetKeyDown(KeyCode.S))
		{
			Stop(0, null);
		}

		if(m_isStoping == true)
		{
			if(m_stopingEndTime <= TimeHelper.time)
			{
				m_isStoping = false;
				
				if(m_endDelegate != null)
				{
					m_endDelegate();
				}

				m_endDelegate = null;
			}
		}
	}

	public void PlayLoop()
	{
		foreach(PanelSlotMachineSlotLine panelSlotMachineSlotLine in panelSlotMachineSlotLines)
		{
			panelSlotMachineSlotLine.PlayLoop();
		}

		AudioManager.Instance.PlayAudioClip(loopAudioClip, true, AudioType.Effect);
	}

	public void Stop(int id, SlotEndDelegate endDelegate)
	{
		AudioManager.Instance.StopAudioClip(loopAudioClip);
		AudioManager.Instance.PlayAudioClip(stopAudioClip, AudioType.Effect);

		int icon1;
		int icon2;
		int icon3;
		SlotMachineInfoManager.Instance.GetIconInfo(id, out icon1, out icon2, out icon3);
		List<int> randomIconList = new List<int>(new int[]{icon1, icon2, icon3});

		float addTime = 0.0f;
		int count = 0;
		foreach(PanelSlotMachineSlotLine panelSlotMachineSlotLine in panelSlotMachineSlotLines)
		{
			int randomIndex = UnityEngine.Random.Range(0, randomIconList.Count);
			// Icon numbers are 1-based; 0 or less, which the pay table shows as IconAny, becomes a
			// random icon from 0 to 4.
			int icon = randomIconList[randomIndex] - 1;
			randomIconList.RemoveAt(randomIndex);

			if(icon < 0)
			{
				icon = UnityEngine.Random.Range(0, 5);
			}

			panelSlotMachineSlotLine.Stop(icon, defalutStopTime + addTime);

			addTime += stopDelay;
			count ++;
		}
		
		m_isStoping = true;
		// Equals the last reel's stop time: with three reels the times are 1.5, 1.8 and 2.1 s,
		// addTime ends at 0.9, and 1.5 + 0.9 - 0.3 = 2.1.
		m_stopingEndTime = TimeHelper.time + defalutStopTime + addTime - stopDelay;
		m_endDelegate = endDelegate;
	}

	public void StopNow()
	{
		foreach(PanelSlotMachineSlotLine panelSlotMachineSlotLine in panelSlotMachineSlotLines)
		{
			panelSlotMachineSlotLine.StopNow();
		}
		
		AudioManager.Instance.StopAudioClip(loopAudioClip);
	}
}
