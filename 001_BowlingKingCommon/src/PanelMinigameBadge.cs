/*
 * Keeps one badge showing the total number of mini-game plays available, plus a free slot machine
 * countdown label. OnEnable picks the slot or spin visual, sets the label and restarts a coroutine
 * that recomputes the total and refreshes the countdown every 30 seconds. The StopAllCoroutines
 * call there keeps a re-enable from running two loops. MinigmaePossibleCount adds up the per-game
 * counts from AccountManager, leaving out games that are hidden or disabled. The last total shown
 * is cached, so unchanged values are not redrawn.
 */
using System;
using System.Collections;
using UnityEngine;

public class PanelMinigameBadge : MonoBehaviourObject
{
    /// <summary>
    /// The last total written by PlayBadge. UpdateBadge compares new totals against it.
    /// </summary>
    int             m_counts;
    public GameObject   goBadges;
    public UILabel     labelBadges;
    public UILabel     labelFreeSlotTime;
    public GameObject   goSlot;
    public GameObject   goSpin;

    void Start()
    {
        UpdateData();
    }

    void OnApplicationPause(bool isPause)
    {
        if (isPause) return;

        SetFreeSlotMachineTime();
    }

    void OnEnable()
    {
        var isButton = ABTestManager.Instance.GetSlotToSpin;
        if (goSlot != null)
            goSlot.SetActive(!isButton);
        if (goSpin != null)
            goSpin.SetActive(isButton);

        SetFreeSlotMachineTime();

        StopAllCoroutines();
        StartCoroutine(UpdateCoroutine());
    }

    IEnumerator UpdateCoroutine()
    {
        while (true)
        {
            // The countdown refresh is skipped for accounts with IsDeliberate set;
            // SetFreeSlotMachineTime gives those accounts the ready text instead.
            UpdateBadge(MinigmaePossibleCount());

            if (!AccountManager.Instance.IsDeliberate)
                UpdateFreeSlotMachineTime();

            yield return new WaitForSeconds(30.0f);
        }
    }

    void UpdateBadge( int count)
    {
        // 갯수 변동이 없으면 리턴
        if (m_counts == count)
            return;

        PlayBadge(count);
    }

    void SetFreeSlotMachineTime()
    {
        if (AccountManager.Instance.CanPlayFreeSlotMachine 
            || AccountManager.Instance.IsDeliberate)
        {
            if (labelFreeSlotTime != null)
            {
                if (ABTestManager.Instance.GetSlotToSpin)
                    labelFreeSlotTime.text = Localization.Get("PanelMinigameBadge_FreeSpin1");
                else
                    labelFreeSlotTime.text = Localization.Get("PanelMinigameBadge_FreeSlotMachine1");
            }
        }
        else
        {
            //프리스핀 #34056

            TimeSpan Time = AccountManager.Instance.RemainFreeSlotMachineTime - BKNetwork.Instance.ServerTime;

            UpdateFreeSlotMachineTimeText(Time);
        }
    }

    void UpdateFreeSlotMachineTime()
    {
        if (AccountManager.Instance.CanPlayFreeSlotMachine == false)
        {
            TimeSpan Time = AccountManager.Instance.RemainFreeSlotMachineTime - BKNetwork.Instance.ServerTime;

            UpdateFreeSlotMachineTimeText(Time);
        }
    }

    void UpdateFreeSlotMachineTimeText(TimeSpan Time)
    {
        if (labelFreeSlotTime == null) return;

        if (Time.TotalSeconds > 0.0d)
        {
            int hour = (int)Time.TotalHours;

            //프리 스핀 #34056
            if(ABTestManager.Instance.GetSlotToSpin)
                labelFreeSlotTime.text = Localization.Get("PanelMinigameBadge_FreeSpin0", hour, Time.Minutes);
            else
                labelFreeSlotTime.text = Localization.Get("PanelMinigameBadge_FreeSlotMachine0", hour, Time.Minutes);
        }
        else
        {
            //프리 스핀 #34056
            if (ABTestManager.Instance.GetSlotToSpin)
                labelFreeSlotTime.text = Localization.Get("PanelMinigameBadge_FreeSpin1");
            else
                labelFreeSlotTime.text = Localization.Get("PanelMinigameBadge_FreeSlotMachine1");
            // Writes the flag back to AccountManager, so later ticks stop computing the countdown.
            AccountManager.Instance.CanPlayFreeSlotMachine = true;
        }
    }

    void PlayBadge(int count)
    {
        m_counts = count;

        if (goBadges != null)
            goBadges.SetActive((count > 0));

        if (labelBadges != null)
            labelBadges.text = count.ToString();
    }

    /// <summary>
    /// Always redraws, bypassing the cached-count check. Start calls it once.
    /// </summary>
    public void UpdateData()
    {
        int count = MinigmaePossibleCount();
        PlayBadge(count);
    }


    int MinigmaePossibleCount()
    {
        int count = 0;

        int slot = AccountManager.Instance.MinigamePlayPossibleCount;                //슬롯머신
        int roulette = AccountManager.Instance.MinigameRoulettePossibleCount;        //룰렛
        int jackpot = AccountManager.Instance.MinigameJackpotKingPossibleCount;
        int rushBowling = AccountManager.Instance.MinigameRushPossibleCount;         //보울링 러시

        //슬롯관련 제거 #34056
        if (AccountManager.Instance.IsHideSlotMachine)
            slot = 0;

        // Matches the menu, which hides the jackpot button when this version value is 2.
        if (ABTestManager.Instance.GetJackpotKingNewVersion == 2)
            jackpot = 0;

        //보울링 러시 비활성화
        if (!ABTestManager.Instance.GetBowlingRushEnable)
            rushBowling = 0;

        //#33665 지인 비썹
        if (AccountManager.Instance.IsDeliberate)
            count = jackpot + rushBowling;
        else
            count = slot + roulette + jackpot + rushBowling;

        // For example, slot 2, roulette 1, jackpot 3 and rush 0 give 6 normally and 3 with
        // IsDeliberate, since slot and roulette are left out. PlayBadge caches and shows the value
        // from MaxBageView.
        count = CommonDefine.MaxBageView(count);

        return count;
    }
}
