/*
 * Shows one day on the attendance board. Play compares this slot's AttendDays with the current
 * attendance day to pick a clip: earlier days get Confirm1_Stop, the current day gets
 * Confirm1_Play and later days get Confirm1_Off. It then shows the icon and count label that match
 * the reward type.
 */
using UnityEngine;

public class PanelPopupAttendSlot : MonoBehaviourObject
{
    public UnityEngine.GameObject goAttendMark;

    public UnityEngine.GameObject goStapmLight;

    public UnityEngine.GameObject goCash;

    public UnityEngine.GameObject goChip;

    public UnityEngine.GameObject goSizeup;

    public UnityEngine.GameObject goTicket;

    public UnityEngine.GameObject goDiamond;

    public UnityEngine.GameObject goNoGutter;
    public UnityEngine.GameObject goStamina;

    public UILabel labelCash;

    public UILabel labelChip;

    public UILabel labelSizeup;

    public UILabel labelTicket;

    public UILabel labelDiamond;

    public UILabel labelNoGutter;
    public UILabel labelStamina;

    public UnityEngine.Animation animConfirm;

    /// <summary>
    /// Day number of this slot, set on the object and compared with AttendanceManager's current
    /// day.
    /// </summary>
    public int AttendDays;

    public void Play(AttendacneRewardInfo rewardInfo)
    {
        CommonDefine.AttendanceRewardType rewardAttendanceType = rewardInfo.RewardAttendanceType;
        CommonDefine.InGameItem itemId = rewardInfo.itemId;
        int getCurrentDays = AttendanceManager.Instance.GetCurrentDays;
        int num = rewardInfo.Count;
        if (this.AttendDays < getCurrentDays)
        {
            // Sampling the clip at time 0 applies its first frame immediately, before Play starts
            // it.
            this.animConfirm.GetClip("Confirm1_Stop").SampleAnimation(base.gameObject, 0f);
            this.animConfirm.Play("Confirm1_Stop");
        }
        else if (this.AttendDays == getCurrentDays)
        {
            this.animConfirm.GetClip("Confirm1_Play").SampleAnimation(base.gameObject, 0f);
            this.animConfirm.Play("Confirm1_Play");
        }
        else
        {
            this.animConfirm.GetClip("Confirm1_Off").SampleAnimation(base.gameObject, 0f);
            this.animConfirm.Play("Confirm1_Off");
        }
        // At most one of these five icons is shown, the one whose type matches.
        this.goCash.SetActive(rewardAttendanceType == CommonDefine.AttendanceRewardType.Cash);
        this.goChip.SetActive(rewardAttendanceType == CommonDefine.AttendanceRewardType.Chip);
        this.goTicket.SetActive(rewardAttendanceType == CommonDefine.AttendanceRewardType.Ticket);
        this.goDiamond.SetActive(rewardAttendanceType == CommonDefine.AttendanceRewardType.Diamond);
        this.goStamina.SetActive(rewardAttendanceType == CommonDefine.AttendanceRewardType.Stamina);

        // SizeUp and NoGutter share one reward type and are told apart by itemId. For any other
        // type these two objects keep their previous state.
        if (rewardAttendanceType == CommonDefine.AttendanceRewardType.NoGutter_SizeUp)
        {
            this.goSizeup.SetActive(itemId == CommonDefine.InGameItem.SizeUp);
            this.goNoGutter.SetActive(itemId == CommonDefine.InGameItem.NoGutter);
        }
        // The count is formatted once with the localized NumberX text and written only to the
        // label of the active reward.
        string text = Localization.Get("NumberX", new object[]
		{
			num
		});
        switch (rewardAttendanceType)
        {
            case CommonDefine.AttendanceRewardType.Cash:
                this.labelCash.text = text;
                break;
            case CommonDefine.AttendanceRewardType.Chip:
                this.labelChip.text = text;
                break;
            case CommonDefine.AttendanceRewardType.NoGutter_SizeUp:
                {
                    CommonDefine.InGameItem inGameItem = itemId;
                    // Any item other than SizeUp writes to the no-gutter label.
                    if (inGameItem != CommonDefine.InGameItem.SizeUp)
                    {
                        this.labelNoGutter.text = text;
                    }
                    else
                    {
                        this.labelSizeup.text = text;
                    }
                    break;
                }
            case CommonDefine.AttendanceRewardType.Ticket:
                this.labelTicket.text = text;
                break;
            case CommonDefine.AttendanceRewardType.Diamond:
                this.labelDiamond.text = text;
                break;
            case CommonDefine.AttendanceRewardType.Stamina:
                this.labelStamina.text = text;
                break;
        }
    }
}
