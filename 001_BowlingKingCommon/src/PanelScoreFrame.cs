/*
 * Draws one bowling frame: its number, a strike mark, spare mark or pin count in each roll slot,
 * and the cumulative score once the frame is complete. Init blanks every slot and the score. Play
 * sets the current-frame highlight and, when given a FrameInfo, fills the slots from its
 * RoundInfos. labelPinFallCounts, strikes and spares are read with the same index, so strikes and
 * spares need at least as many elements as labelPinFallCounts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PanelScoreFrame : MonoBehaviourObject
{
	public UILabel			labelFrameNumber;
	public UILabel[]		labelPinFallCounts;
	public UILabel			labelScore;
	public GameObject[]		strikes;
	public GameObject[]		spares;
	public AudioClip		scoreCompleteAudioClip;
	public GameObject		defaultFrameObject;
	public GameObject		currentFrameObject;
	public Color			noCurrentFrameColor			= Color.white;
	public Color			currentFrameColor			= Color.white;

	public void Init(int frameNumber)
	{
		if (null != labelFrameNumber)
		{
			labelFrameNumber.text	= frameNumber.ToString();
		}
		for (int i=0, count=labelPinFallCounts.Length; i<count; i++)
		{
			labelPinFallCounts[i].text		= string.Empty;
			strikes[i].SetActive(false);
			spares[i].SetActive(false);
		}
		labelScore.text					= string.Empty;
	}

	public void Play(bool isTurn, bool isCurrentFrame, int score, BowlingScoreBoard.FrameInfo frameInfo)
	{
		int				length			= labelPinFallCounts.Length;

		if (null != labelFrameNumber)
		{
			labelFrameNumber.color		= isCurrentFrame ? currentFrameColor : noCurrentFrameColor;
		}

		if (null != defaultFrameObject)
		{
			// Exactly one of the two objects is active: the current-frame object only when this is
			// both the current frame and the shown player's turn.
			defaultFrameObject.SetActive(false == isCurrentFrame || false == isTurn);
		}
		if (null != currentFrameObject)
		{
			currentFrameObject.SetActive(true == isCurrentFrame && true == isTurn);
		}

		// With no FrameInfo only the highlight changes; slots stay as Init left them.
		if (null == frameInfo)
		{
			return;
		}

		List<BowlingScoreBoard.FrameInfo.RoundInfo>	roundInfos	= frameInfo.RoundInfos;
		// A strike is checked before a spare, so a roll with both flags shows only the strike
		// mark. A marked slot hides its number.
		for (int i=0; i<length; i++)
		{
			// Slots beyond the recorded rolls are cleared: with one roll in a two-slot frame, slot
			// 1 stays empty.
			if (roundInfos.Count <= i)
			{
				labelPinFallCounts[i].text	= string.Empty;
				strikes[i].SetActive(false);
				spares[i].SetActive(false);
			}
			else if (true == roundInfos[i].isStrike)
			{
				strikes[i].SetActive(true);
				spares[i].SetActive(false);
				labelPinFallCounts[i].text	= string.Empty;
			}
			else if (true == roundInfos[i].isSpare)
			{
				strikes[i].SetActive(false);
				spares[i].SetActive(true);
				labelPinFallCounts[i].text	= string.Empty;
			}
			else
			{
				strikes[i].SetActive(false);
				spares[i].SetActive(false);
				labelPinFallCounts[i].text	= roundInfos[i].pinFallCount.ToString();
			}
		}

		// The score argument is already cumulative. The sound plays on every Play call for a
		// complete frame, including repeated calls.
		if (true == frameInfo.IsScoreComplete)
		{
			labelScore.text				= score.ToString();
			if (null != scoreCompleteAudioClip)
			{
				AudioManager.Instance.PlayAudioClip(scoreCompleteAudioClip, AudioType.Effect);
			}
		}
		else
		{
			labelScore.text				= string.Empty;
		}
	}
}
