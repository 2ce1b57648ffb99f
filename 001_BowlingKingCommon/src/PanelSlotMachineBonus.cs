/*
 * Drives the slot machine's bonus multiplier label. PlayReady shows the maximum bonus, and
 * PlayXSlot starts an endless coroutine that cycles through the bonus list for the ticket count
 * every changeTime seconds. PlayResult and PlayReady stop all coroutines, which is the only thing
 * that ends that cycle, and PlayResult then shows the final bonus.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PanelSlotMachineBonus : MonoBehaviour
{
    public UILabel labelBonus;

    public AudioClip xslotAudioClip;
    public AudioClip resultAudioClip;

    public float changeTime = 0.083f;

    public void PlayReady()
    {
        StopAllCoroutines();

        SetText(SlotMachineInfoManager.Instance.MaxBonus);
    }

    public void PlayXSlot(int ticketCount)
    {
        StartCoroutine(BonusAnim(ticketCount));

        AudioManager.Instance.PlayAudioClip(xslotAudioClip, AudioType.Effect);
    }

    public void PlayResult(int bonus)
    {
        StopAllCoroutines();

        SetText(bonus);

        AudioManager.Instance.PlayAudioClip(resultAudioClip, AudioType.Effect);
    }

    void SetText(int bonus)
    {
        labelBonus.text = Localization.Get("SlotMachineBonus_bonus", bonus);
    }

    IEnumerator BonusAnim(int ticketCount)
    {
        int[] bonus = SlotMachineInfoManager.Instance.GetBonusList(ticketCount);

        int index = 0;
        float nextTime = TimeHelper.time;

        while (true)
        {
            if (nextTime <= TimeHelper.time)
            {
                nextTime = TimeHelper.time + changeTime;

                // The index advances before the first display, so a list of several entries starts
                // showing at bonus[1] and wraps back to bonus[0].
                index = (index + 1) % bonus.Length;

                SetText(bonus[index]);
            }

            yield return 0;
        }
    }
}
