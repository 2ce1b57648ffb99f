/*
 * Animates one reel. A shuffled strip of icon transforms is laid out each frame from a single
 * scroll value, where 1.0 is one full turn of the strip. PlayLoop lets that value grow at a fixed
 * rate. Stop computes a target that puts the requested icon at the baseline after six extra turns,
 * eases to it with a small overshoot, and then plays the stop sound.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PanelSlotMachineSlotLine : MonoBehaviour
{
	public Transform[] iconTransforms;

	public AudioClip stopAudioClip;
	
	private float m_position;
	private bool m_isLoop;
	private int m_iconCount;
	
	private float m_totalHeight;
	private float iconHeight = 113.0f;
	private float slotSpeed = 15.0f;

        /// <summary>
        /// m_listOrder[k] is the index of the icon transform that sits in strip slot k.
        /// </summary>
        private List<int> m_listOrder = new List<int>();

	private void Awake()
	{
		List<int> randomList = new List<int>();

		int count = iconTransforms.Length;

		for(int i=0; i<count; i++)
		{
			randomList.Add(i);
		}

		// Each pick removes the chosen index, so m_listOrder ends as a random permutation of 0 to
		// count-1.
		for(int i=0; i<count; i++)
		{
			int index = randomList[UnityEngine.Random.Range(0, randomList.Count)];

			m_listOrder.Add(index);

			randomList.Remove(index);
		}

		m_iconCount = count;
		m_totalHeight = iconHeight * count;
		
		UpdatePosition();
	}

	private void Update()
	{
		if(m_isLoop == true)
		{
			m_position += slotSpeed * TimeHelper.updateDeltaTime;
		}

		UpdatePosition();
	}

	public void PlayLoop()
	{
		m_isLoop = true;
	}

	public void Stop(int id, float time)
	{
		m_isLoop = false;

		int order = 0;

		// If id is not in the strip, order stays 0 and the reel lands on slot 0.
		for(int i=0; i<m_iconCount; i++)
		{
			if(m_listOrder[i] == id)
			{
				order = i;
				break;
			}
		}

		int startOrder = GetStartOrder();
		// Counts the slots needed to bring slot order to the baseline: with n=5 and m_position
		// 2.37, startOrder is 1 and beginPosition is 0.17; for order 3, addOrder is 12 and
		// endPosition is 2.4 - 0.17 = 2.23, and at the target 10.6 the start order is floor(53) %
		// 5 = 3 with zero offset.
		int addOrder = m_iconCount + (m_iconCount - startOrder) + order;

		float beginPosition = m_position % (1.0f / m_iconCount);
		float endPosition = ((float)addOrder / (float)m_iconCount) - beginPosition;

		StartCoroutine(StopAnim(m_position, m_position + endPosition + 6.0f, time));
	}

	public void StopNow()
	{
		m_isLoop = false;

		StopAllCoroutines();
	}
	
	private void UpdatePosition()
	{
		int count = 0;
		foreach(int index in m_listOrder)
		{
			iconTransforms[index].localPosition = GetPosition(count);

			count++;
		}
	}

	private Vector3 GetPosition(int order)
	{
		Vector3 startPosition = GetStartPosition();

		int startOrder = GetStartOrder();
		// Gives the slot's position relative to the slot at the baseline; the last one moves to
		// -1, so one icon waits below the baseline to scroll in, e.g. with n=5 and startOrder 2,
		// order 1 maps to 4 and then to -1.
		int position = (order + (m_iconCount - startOrder))%m_iconCount;
		if(position == m_iconCount - 1)
		{
			position = -1;
		}

		return startPosition + new Vector3(0.0f, iconHeight * position, 0.0f);
	}

	private Vector3 GetStartPosition()
	{
		float position = m_position % 1.0f;
		// Gives the offset inside the current icon, between 0 and -iconHeight; e.g. m_position
		// 10.6 gives 0.6 × 565 = 339, a whole multiple of 113, so y is 0.
		float y = -(m_totalHeight * position) % iconHeight;
		
		return new Vector3(0.0f, y, 0.0f);
	}

	private int GetStartOrder()
	{
		return (int)(m_position / (1.0f / m_iconCount)) % m_iconCount;
	}

	private IEnumerator StopAnim(float start, float end, float time)
	{
		float startTime = TimeHelper.time;
		float endTime = TimeHelper.time + time;
		while(TimeHelper.time < endTime)
		{
			m_position = easeOutBack(start, end, (TimeHelper.time - startTime) / time);

			yield return 0;
		}

		// Snaps to the exact target, because the last eased frame can fall short of a value of 1.
		m_position = end;

		AudioManager.Instance.PlayAudioClip(stopAudioClip, AudioType.Effect);
	}

	private float easeOutSine(float start, float end, float value)
	{
		end -= start;
		return end * Mathf.Sin(value / 1 * (Mathf.PI * 0.5f)) + start;
	}

	private float easeOutQuad(float start, float end, float value)
	{
		end -= start;
		return -end * value * (value - 2) + start;
	}

	private float spring(float start, float end, float value)
	{
		value = Mathf.Clamp01( value );
		value = (Mathf.Sin( value * Mathf.PI * (0.2f + 2.5f * value * value * value)) * Mathf.Pow(1f - value, 2.2f) + value) * (1f + (1.2f * (1f - value)));
		return start + (end - start) * value;
	}

	private float easeOutBack(float start, float end, float value){
		float s = 0.5f;

		end -= start;
		value = (value / 1) - 1;

		return end * ( value * value * ( ( s + 1 ) * value + s ) + 1 ) + start;
	}
}
