/*
 * Shows the winnings at the end of a spin. Play picks a result tier from the ticket count and
 * bonus, then shows that tier's panel, particles, labels and sound, or the free set when a free
 * spin is available. It sets an end time from the tier's duration. Timed coroutines count the chip
 * label up from 0 to the base chips during the first second, then up to the final chips from 1.5
 * to 2 s, with a chip-up sound at the start of each count. Update calls Stop once the end time
 * passes; Stop cancels any pending coroutines, hides the panel and fires the end callback once.
 */
using UnityEngine;
using System.Collections;

public class PanelSlotMachineTotalWinning : MonoBehaviourObject {
    public delegate void EndResultDelegate();

    public GameObject normalResult;
    public GameObject bigwinResult;
    public GameObject megawinResult;
    public GameObject freeResult;

    public ParticleSystem[] normalParticles;
    public ParticleSystem[] bigwinParticles;
    public ParticleSystem[] megawinParticles;
    public ParticleSystem[] freeParticles;

    public UILabel labelChipNormal;
    public UILabel labelChipBigwin;
    public UILabel labelChipMegawin;
    public UILabel labelChipFree;

    public UILabel labelBonusNormal;
    public UILabel labelBonusBigwin;
    public UILabel labelBonusMegawin;
    public UILabel labelBounsFree;

    public float normalTime;
    public float bigwinTime;
    public float megawinTime;

    public AudioClip totalWinningAudioClip;
    public AudioClip chipUpAudioClip;
    public AudioClip[] winAudioClip;
    public float[] winAudioClipDelay;
    public AudioClip normalAudioClip;
    public AudioClip bigWinAudioClip;
    public AudioClip megaWinAudioClip;

    public const float chipLabelAnimDelayNoBonusStart = 0f;
    public const float chipLabelAnimDelayNoBonusEnd = 1f;
    public const float chipLabelAnimDelayBonusStart = 1.5f;
    public const float chipLabelAnimDelayBonusEnd = 2f;

    private bool m_isPlay;
    private float m_endTime;

    private EndResultDelegate m_endResultDelegate;

    private void Update() {
        if (IsPlaying == true) {
            if (m_endTime <= TimeHelper.time) {
                Stop();
            }
        }
    }

    public void Play(int defaultChip, int finalChip, int ticketCount, int bonus, EndResultDelegate endResultDelegate) {
        m_isPlay = true;

        m_endResultDelegate = endResultDelegate;

        SetActive(true);

        // The tier depends only on ticketCount and bonus, not on the chip amounts.
        CommonDefine.SlotMachineResultType resultType = SlotMachineInfoManager.Instance.GetResultType(ticketCount, bonus);

        // In a free spin the free panel takes the place of the normal, big and mega panels.
        if (AccountManager.Instance.CanPlayFreeSlotMachine == false) {
            normalResult.SetActive(resultType == CommonDefine.SlotMachineResultType.Normal);
            freeResult.SetActive(false);
        }
        else {
            normalResult.SetActive(false);
            freeResult.SetActive(true);
        }
        bigwinResult.SetActive(AccountManager.Instance.CanPlayFreeSlotMachine == false && resultType == CommonDefine.SlotMachineResultType.BigWin);
        megawinResult.SetActive(AccountManager.Instance.CanPlayFreeSlotMachine == false && resultType == CommonDefine.SlotMachineResultType.MegaWin);

        ParticleSystem[] particles = null;
        float time = 0.0f;
        UILabel labelChip = null;
        UILabel labelBonus = null;
        AudioClip audioClip = null;
        // Each tier has its own particles, duration, labels and sound; the free case below
        // overwrites all of them but reuses the normal duration and sound.
        switch (resultType) {
        case CommonDefine.SlotMachineResultType.Normal:
            particles = normalParticles;
            time = normalTime;
            labelChip = labelChipNormal;
            labelBonus = labelBonusNormal;
            audioClip = normalAudioClip;
            break;
        case CommonDefine.SlotMachineResultType.BigWin:
            particles = bigwinParticles;
            time = bigwinTime;
            labelChip = labelChipBigwin;
            labelBonus = labelBonusBigwin;
            audioClip = bigWinAudioClip;
            break;
        case CommonDefine.SlotMachineResultType.MegaWin:
            particles = megawinParticles;
            time = megawinTime;
            labelChip = labelChipMegawin;
            labelBonus = labelBonusMegawin;
            audioClip = megaWinAudioClip;
            break;
        }

        if (AccountManager.Instance.CanPlayFreeSlotMachine == true) {
            particles = freeParticles;
            time = normalTime;
            labelChip = labelChipFree;
            labelBonus = labelBounsFree;
            audioClip = normalAudioClip;
        }

        AudioManager.Instance.PlayAudioClip(audioClip, AudioType.Effect);

        // Stop cancels every coroutine, so a duration under 2 s cuts the second chip count and its
        // sound short.
        m_endTime = TimeHelper.time + time;

        // Clear removes particles left from the previous play before the system restarts.
        foreach (ParticleSystem particle in particles) {
            particle.Clear();
            particle.Play();
        }

        AudioManager.Instance.PlayAudioClip(totalWinningAudioClip, AudioType.Effect);
        // Both arrays are indexed by the result type's integer value, so their entries must follow
        // the enum order.
        StartCoroutine(PlayAudioClip(winAudioClip[(int)resultType], winAudioClipDelay[(int)resultType]));
        StartCoroutine(PlayAudioClip(chipUpAudioClip, chipLabelAnimDelayNoBonusStart));
        StartCoroutine(PlayAudioClip(chipUpAudioClip, chipLabelAnimDelayBonusStart));
        // Runs a two-stage count, e.g. 0 to 1000 over 0 to 1 s, then 1000 to 3000 over 1.5 to 2 s
        // when the bonus raises the final chips to 3000.
        StartCoroutine(UIUtility.ChipLabelAnim(labelChip, chipLabelAnimDelayNoBonusStart, chipLabelAnimDelayNoBonusEnd, 0, defaultChip, true));
        StartCoroutine(UIUtility.ChipLabelAnim(labelChip, chipLabelAnimDelayBonusStart, chipLabelAnimDelayBonusEnd, defaultChip, finalChip, false));
        labelBonus.text = Localization.Get("SlotMachineTotalWinning_Bonus", bonus);
    }

    public void Stop() {
        // Also stops the delayed sounds and label counts, so an early call leaves the labels
        // partway through their count.
        StopAllCoroutines();

        m_isPlay = false;
        SetActive(false);

        if (m_endResultDelegate != null) {
            m_endResultDelegate();
        }

        // Cleared after the call so that a later Stop does not fire it again.
        m_endResultDelegate = null;
    }

    private IEnumerator PlayAudioClip(AudioClip audioClip, float delay) {
        yield return new WaitForSeconds(delay);

        AudioManager.Instance.PlayAudioClip(audioClip, AudioType.Effect);
    }

    public bool IsPlaying {
        get {
            return m_isPlay;
        }
    }
}
