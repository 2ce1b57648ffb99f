/*
 * Shows the attendance reward board. OnIn fills each PanelPopupAttendSlot with the reward for day
 * i+1, clears CanPlayAttendance, and writes the next-reward and event-end times as local dates.
 * When the popup closes it may open the main event popup, depending on install and tutorial state.
 * The stamp sound plays each time the object is enabled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PanelPopupAttend : UIPopupPanel
{
    public UIGrid uiGrid;

    public UnityEngine.GameObject originalObject;

    public UILabel labelRemainNextAttendanceTime;

    public UILabel labelRemainExpireAttendanceTime;

    public PanelPopupAttendSlot[] panelSlot;

    public UnityEngine.AudioClip audioStamp;

    private List<UnityEngine.GameObject> m_listRewardSlot = new List<UnityEngine.GameObject>();

    private void Awake()
    {
    }

    private void OnEnable()
    {
        AudioManager.Instance.PlayAudioClip(this.audioStamp, AudioType.Effect);
    }

    protected override void OnIn(bool isFirstCall)
    {
        for (int i = 0; i < this.panelSlot.Length; i++)
        {
            // Slot index 0 reads the reward with key "1", index 1 reads key "2", and so on.
            string key = (i + 1).ToString();
            this.panelSlot[i].Play(AttendanceManager.Instance.GetRewardInfo(key));
        }
        AccountManager.Instance.CanPlayAttendance = false;
        // Remaining seconds are added to the local clock, so 3600 gives a time one hour from now.
        DateTime t = DateTime.Now.AddSeconds((double)AttendanceManager.Instance.GetRemainNextAttendanceTime);
        DateTime t2 = DateTime.Now.AddSeconds((double)AttendanceManager.Instance.GetRemainExpireAttendanceTime);
        this.labelRemainNextAttendanceTime.text = "Next reward" + this.GetformularTimeText(t);
        this.labelRemainExpireAttendanceTime.text = "Event ends in" + this.GetformularTimeText(t2);
        // A remaining time of -1 replaces the already formatted next-reward text with "-".
        if (AttendanceManager.Instance.GetRemainNextAttendanceTime == -1)
        {
            this.labelRemainNextAttendanceTime.text = "-";
        }
    }

    protected override void OnOut()
    {
        base.OnOut();
        this.UpdateMainEvent();
    }

    private void UpdateMainEvent()
    {
        // New installers get the main event popup only after the tutorial. In the new tutorial
        // variant they need more than one connect and a tutorial win; otherwise they need
        // ClearBeginnerTutorial. Everyone else gets it whenever CanOpenMainEventPopup allows.
        if (PopupUI.Instance.CanOpenMainEventPopup)
        {
            if (AccountManager.Instance.IsNewInstaller)
            {
                if (ABTestManager.Instance.GetTutorialNewVersion)
                {
                    if (AccountManager.Instance.ConnectCount > 1 && AccountManager.Instance.IsTutorialWin)
                    {
                        PopupUI.Instance.OpenPopupMainEvent();
                    }
                }
                else if (AccountManager.Instance.ClearBeginnerTutorial)
                {
                    PopupUI.Instance.OpenPopupMainEvent();
                }
            }
            else
            {
                PopupUI.Instance.OpenPopupMainEvent();
            }
        }
    }

    /// <summary>
    /// Builds the text inside an NGUI color tag with the hour and minute zero-padded; March 7 at
    /// 14:05 gives " : [ffff24]Mar 7 14:05[-]".
    /// </summary>
    private string GetformularTimeText(DateTime Time)
    {
        return string.Concat(new object[]
		{
			" : [ffff24]",
			this.GetMonth(Time.Month),
			" ",
			Time.Day,
			" ",
			string.Format("{0:00}", Time.Hour),
			":",
			string.Format("{0:00}", Time.Minute),
			"[-]"
		});
    }

    private string GetMonth(int text)
    {
        // DateTime.Month is always 1 to 12, so the "None" branch is reached only by other callers.
        switch (text)
        {
            case 1:
                return "Jan";
            case 2:
                return "Feb";
            case 3:
                return "Mar";
            case 4:
                return "Apr";
            case 5:
                return "May";
            case 6:
                return "Jun";
            case 7:
                return "Jul";
            case 8:
                return "Aug";
            case 9:
                return "Sep";
            case 10:
                return "Oct";
            case 11:
                return "Nov";
            case 12:
                return "Dec";
            default:
                return "None";
        }
    }

    private void ClearRewardSlot()
    {
        // Destroys every slot made by MakeRewardSlot at once and empties the list.
        foreach (UnityEngine.GameObject current in this.m_listRewardSlot)
        {
            UnityEngine.Object.DestroyImmediate(current);
        }
        this.m_listRewardSlot.Clear();
    }

    private void MakeRewardSlot(MissionRewardInfo info, int nIndex)
    {
        // Clones originalObject, names it by its zero-padded index and parents it under uiGrid
        // without changing its local transform.
        UnityEngine.GameObject gameObject = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this.originalObject);
        gameObject.name = string.Format("{0:000}", nIndex);
        gameObject.SetActive(true);
        Utility.SetParentSaveChildLocalTranform(this.uiGrid.transform, gameObject.transform);
        this.m_listRewardSlot.Add(gameObject);
    }
}
