/*
 * Schedules and cancels local notifications around the app's lifecycle. When the app is paused
 * with local push enabled, MakePush clears old alarms, builds reminders for collect, full stamina,
 * free slot machine and daily ad gold from account timers, sorts them by delay and schedules them,
 * then appends the fixed return-to-game reminders from MakeCallBackPush. Resuming cancels
 * everything. Quitting schedules only the return-to-game reminders, and only when the push option
 * is on. Notification ids come from the running counter m_PushID, which ClearPush resets to 0.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System;
using static CommonDefine;

public class PushManager : MonoBehaviour
{
    /// <summary>
    /// Values stored in PushInfo.id; scheduling passes m_PushID to the notification rather than
    /// this field.
    /// </summary>
    public const int pushid_daily = 0;
    public const int pushid_longday = 1;
    public const int pushid_collect = 2;
    public const int pushid_singlerank = 3;
    public const int pushid_oneweek = 4;
    public const int pushid_twoweek = 5;
    public const int pushid_fourweek = 6;
    public const int pushid_limitedshopstart = 7;
    public const int pushid_FullStamina = 8;
    public const int pushid_FreeSlotMachine = 9;
    public const int pushid_Jackpot = 10;
    public const int pushid_DailyAdsGold = 11;

    /// <summary>
    /// Base for the return-to-game reminders: MakeGameOutPush adds the table index, giving 1000 to
    /// 1008 for the nine entries.
    /// </summary>
    public const int pushid_callback = 1000;
    /// <summary>
    /// Static switch read only by OnApplicationPause; it starts false, so pause-time pushes stay
    /// off until OnOffEnableLocalPush(true) is called, while OnApplicationQuit does not check it.
    /// </summary>
    static bool m_bEnableLocalPush = false;

    //지속시간
    public const int longday_count = 3;
    public const int oneweekday_count = 7;
    public const int twoweekday_count = 14;
    public const int fourweekday_count = 28;

    //메세지 개수
    public const int collectMessageCount = 2;
    public const int dailyMessageCount = 4;
    public const int longDayMessageCount = 2;
    public const int singleRankMessageCount = 2;
    public const int oneWeekMessageCount = 2;
    public const int twoWeekMessageCount = 2;
    public const int fourWeekMessageCount = 2;
    public const int singlepushhour = 1;
    /// <summary>
    /// Next notification id; each scheduled push takes the current value and increments it, and
    /// ClearPush resets it to 0, so numbering runs on from MakePush into MakeCallBackPush.
    /// </summary>
    public int m_PushID = 0;

    private bool m_isMakePush;


    public class PushInfo
    {
        public float remainTime;
        public string message;
        public int id;

        public PushInfo(float _remainTime, string _message, int _id)
        {
            remainTime = _remainTime;
            message = _message;
            id = _id;
        }
    }

    public enum eGameOutHours
    {
        eDailyFreeSlot24h,
        eDailyFreeSlot48h,
        eDailyFreeSlot72h,
        eDailyFreeSlot96h,
        eDailyFreeSlot120h,
        eDailyFreeSlot144h,
        eDailyFreeSlot165h,
        eDailyFreeSlot14d,
        eDailyFreeSlot21d,
    }
    /// <summary>
    /// Parallel to eGameOutHours and gameOutKeys: index i gives the delay in hours and the
    /// localization key, e.g. index 7 is 14 * 24 = 336 hours; the arrays must keep the same length
    /// and order because MakeCallBackPush loops up to the last enum value.
    /// </summary>
    public int[] gameOutHours = { 24, 48, 72, 96, 120, 144, 165, 14 * 24, 21 * 24 };
    public string[] gameOutKeys = { "DailyFreeSlot24h", "DailyFreeSlot48h", "DailyFreeSlot72h", "DailyFreeSlot96h", "DailyFreeSlot120h", "DailyFreeSlot144h", "DailyFreeSlot165h", "DailyFreeSlot14d", "DailyFreeSlot21d" };
    public string[] gameOutSpinKeys = { "DailyFreeSpin24h", "DailyFreeSpin48h", "DailyFreeSpin72h", "DailyFreeSpin96h", "DailyFreeSpin120h", "DailyFreeSpin144h", "DailyFreeSpin165h", "DailyFreeSpin14d", "DailyFreeSpin21d" };

    public static void OnOffEnableLocalPush(bool bSW)
    {
        m_bEnableLocalPush = bSW;
    }

    void Start()
    {
        // Cancels notifications left scheduled from an earlier session as soon as the component
        // starts.
        ClearPush();
    } // Initialization

    void Awake()
    {
        // Registers this instance with the network singleton before Start runs.
        BKNetwork.Instance.m_localPushManager = this;
    }

    void OnApplicationQuit()
    {
        // On quit, only the return-to-game reminders are added, without clearing first, numbered
        // from the current m_PushID.
        if (OptionManager.Instance.IsPushOn == false)
        {
            return;
        }
        MakeCallBackPush();
    }

    void OnApplicationPause(bool isPause)
    {
        if (m_bEnableLocalPush == false)
        {
            return;
        }

        // Going to the background builds the full schedule and coming back cancels it, so the
        // reminders only fire while the app is away.
        if (isPause == true)
        {
            Background();
        }
        else
        {
            Return();
        }
    }

    void Background()
    {
        MakePush();
    }

    void Return()
    {
        ClearPush();
    }

    private void ClearPush()
    {
        AlarmControl.CancelLocalNotification();
        m_isMakePush = false;
        m_PushID = 0;
    }

    private void MakePush()
    {
        // Clearing first removes earlier alarms and resets m_PushID to 0, so repeated pauses do
        // not stack duplicate notifications.
        ClearPush();
        // With the player's push option off nothing is scheduled, not even the return-to-game
        // reminders.
        if (OptionManager.Instance.IsPushOn == false)
        {
            return;
        }

        m_isMakePush = true;
        List<PushInfo> result = new List<PushInfo>();

        //단순 푸쉬
        PushInfo info = MakeCollectPush();
        // Each builder returns null when its timer has nothing pending, and only non-null entries
        // are kept.
        if (info != null)
        {
            result.Add(info);
        }

        info = MakeRemainStamina();
        if (info != null)
        {
            result.Add(info);
        }

        info = MakeFreeSlotMachine();
        if (info != null)
        {
            result.Add(info);
        }

        info = MakeResetDailyAdsGold();
        if (info != null)
        {
            result.Add(info);
        }

        //정렬
        result.Sort(ComparePushTime);

        // After sorting, the soonest reminder gets the lowest id. Example: stamina full in 1320 s
        // and collect in 3600 s become ids 0 and 1, and the nine return-to-game reminders then
        // take 2 to 10.
        foreach(PushInfo temp in result)
        {
            PlayPush(temp.remainTime, temp.message, m_PushID);
            m_PushID++;
        }

        MakeCallBackPush();
    }

    private void MakeCallBackPush()
    {
        // Return-to-game reminders are skipped entirely when Localization.language is Korean.
        if (Localization.language.CompareTo("Korean") == 0)
        {
            return;
        }

        if (m_isMakePush == false)
        {
            m_isMakePush = true;
        }

        List<PushInfo> result = new List<PushInfo>();

        // Runs from index 0 through the last enum value, 8, so nine reminders; every table entry
        // has positive hours, so each one is kept.
        for(int i = 0; i <= (int)eGameOutHours.eDailyFreeSlot21d; ++i)
        {
            PushInfo info = MakeGameOutPush(i);
            if (info != null)
            {
                result.Add(info);
            }
        }

        //정렬
        result.Sort(ComparePushTime);

        foreach (PushInfo temp in result)
        {
            PlayPush(temp.remainTime, temp.message, m_PushID);
            m_PushID++;
        }
    }

    private PushInfo MakeGameOutPush(int index)
    {
        int gameOutHour = gameOutHours[index];
        // Hours become seconds, e.g. 24 h gives 86400 s and 21 * 24 h gives 1,814,400 s.
        float stimeTotalSeconds = (float)System.TimeSpan.FromHours(gameOutHour).TotalSeconds;

        string contents = Localization.Get(gameOutKeys[index]);

        int pushID = pushid_callback + index;

        if (stimeTotalSeconds <= 0)
        {
            return null;
        }

        return new PushInfo(stimeTotalSeconds, contents, pushID);
    }

    private PushManager.PushInfo MakeCollectPush()
    {
        float time = AccountManager.Instance.RemainCollectTime;
        // The integer overload of Random.Range excludes its upper bound, so this picks 0 or 1,
        // giving LocalPush_Collect_0 or LocalPush_Collect_1.
        int nLocalization = UnityEngine.Random.Range(0, 2);
        string contents = Localization.Get("LocalPush_Collect_" + nLocalization);

        // The text is looked up before this check, but a non-positive remaining time still yields
        // no push.
        if (time <= 0)
        {
            return null;
        }

        return new PushInfo(time, contents, pushid_collect);
    }

    private PushManager.PushInfo MakeResetDailyAdsGold()
    {
        float time = AccountManager.Instance.RemainContinueRewardTime;
        // Both a pending reset time and the continuous reward feature being on are required.
        if (time > 0 && RewardCenterManager.Instance.ContinuouslyRewardOn == true)
        {
            string contents = Localization.Get("ProgressiveVideoAdResetPush");
            return new PushInfo(time, contents, pushid_DailyAdsGold);
        }
        return null;
    }

    private PushManager.PushInfo MakeFreeSlotMachine()
    {
        // Remaining seconds are the free slot machine's target time minus the current server time;
        // a target already passed gives a negative value and no push.
        TimeSpan timeDiff = AccountManager.Instance.RemainFreeSlotMachineTime - BKNetwork.Instance.ServerTime; 
        float time = (float)timeDiff.TotalSeconds;

        if (time > 0)
        {
            string contents = string.Empty;
            // The AB test flag only chooses between free spin and free slot machine wording; the
            // delay is the same.
            if (ABTestManager.Instance.GetSlotToSpin == true)
            {
                contents = Localization.Get("LocalPush_FreeSpin");
            }
            else
            {
                contents = Localization.Get("LocalPush_FreeSlotMachine");
            }

            return new PushInfo(time, contents, pushid_FreeSlotMachine);
        }

        return null;
    }

    private PushManager.PushInfo MakeJackpot()
    {
        TimeSpan timeDiff = JackpotKingUI.Instance.RefreshJackpotKingPlayTime - BKNetwork.Instance.ServerTime;
        float time = (float)timeDiff.TotalSeconds;

        if (time > 0)
        {
            string contents = Localization.Get("LocalPush_MakeJackpot");
            return new PushInfo(time, contents, pushid_Jackpot);
        }

        return null;
    }

    private PushManager.PushInfo MakeRemainStamina()
    {
        // At or above max stamina there is nothing to wait for, so no push.
        if (AccountManager.Instance.Stamina >= ShardConfigInfo.Instance.MaxStamina)
        {
            return null;
        }

        int remainStaminaCount = ShardConfigInfo.Instance.MaxStamina - AccountManager.Instance.Stamina;
        float time = 0;

        // Time to full is the wait for the next point plus the recovery time, given in minutes and
        // times 60, for each further missing point. Example: max 5, stamina 2, next point in 120
        // s, recovery 10 min gives 120 + 2 * 10 * 60 = 1320 s.
        if (remainStaminaCount > 1)
        {
            int cutStaminaCount = remainStaminaCount - 1;
            time = AccountManager.Instance.RemainStaminaChargeTime + cutStaminaCount * ShardConfigInfo.Instance.StaminaRecoveryTime * 60.0f;;
        }
        else
        {
            time = AccountManager.Instance.RemainStaminaChargeTime;
        }

        string contents = Localization.Get("LocalPush_RemainStamina");

        return new PushInfo(time, contents, pushid_FullStamina);
    }

    private void PlayPush(float remainTime, string message, int id)
    {
        string title = Localization.Get("GameTitle");
        // The int cast truncates the delay to whole seconds, and every notification uses the
        // GameTitle text as its title.
        AlarmControl.LocalNotification((int)remainTime, title, message, id);
    }

    private int ComparePushTime(PushInfo a, PushInfo b)
    {
        // Ascending by delay, so the earliest reminder comes first after Sort.
        return a.remainTime.CompareTo(b.remainTime);
    }
}
