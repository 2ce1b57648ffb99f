/*
 * Shows the reward won from a question box. Play turns on the one reward object that matches the
 * type, sets its amount label and plays its in-animation. For cash, chip, ticket and in-game items
 * a coroutine hides the panel once the animation ends. Tilt reverse stays on screen until Stop
 * plays its out-animation, which then hides it the same way. StopNow hides the panel at once, and
 * disabling the panel drops any pending hide.
 */
using System.Collections;
using UnityEngine;

public class PanelGameTopBonus : MonoBehaviourObject
{
	public GameObject cashObject;
	public UILabel labelCash;
	public Animation cashAnim;
	public string cashInAnimName;
	public GameObject chipObject;
	public UILabel labelChip;
	public Animation chipAnim;
	public string chipInAnimName;
	public GameObject ticketObject;
	public UILabel labelTicket;
	public Animation ticketAnim;
	public string ticketInAnimName;
	public GameObject ingameitemObject;
    public GameObject sizeUpItemObject;
	public UILabel labelIngameItem;
	public Animation ingameitemAnim;
	public string ingameitemInAnimName;
    public GameObject tiltReverseObject;
    public Animation tiltReverseAnim;
    public string tiltReverseInAnimName;
    public string tiltReverseOutAnimName;

    /// <summary>
    /// The last reward passed to Play; Stop reads it to decide between hiding at once, playing the
    /// tilt-reverse exit, or doing nothing.
    /// </summary>
    private QuestionBoxInfo m_questionBoxInfo;

	void Awake()
	{
		if (this.tiltReverseObject != null)
			this.tiltReverseObject.SetActive(false);
	}

	void OnDisable()
	{
		// Stopping coroutines here means a panel disabled mid-animation will not be hidden later
		// by a leftover AnimationWaitAndStop.
		StopAllCoroutines();
	}

	public void Play(QuestionBoxInfo info)
	{		
		m_questionBoxInfo = info;
		cashObject.SetActive(info.type == CommonDefine.QuestionBoxType.Cash);
		chipObject.SetActive(info.type == CommonDefine.QuestionBoxType.Chip);
		ticketObject.SetActive(info.type == CommonDefine.QuestionBoxType.Ticket);
		ingameitemObject.SetActive(info.type == CommonDefine.QuestionBoxType.InGameItem);
        tiltReverseObject.SetActive(info.type == CommonDefine.QuestionBoxType.TiltReverse);

        SetActive(true);

		switch(info.type)
		{
		case CommonDefine.QuestionBoxType.Cash:
                labelCash.text = Localization.Get("GameTop_Bonus_Amount", info.amount);
			PlayAnimationAndStop(cashAnim, cashInAnimName);
			break;
		case CommonDefine.QuestionBoxType.Chip:
            labelChip.text = Localization.Get("GameTop_Bonus_Amount", info.amount);
			PlayAnimationAndStop(chipAnim, chipInAnimName);
			break;
		case CommonDefine.QuestionBoxType.Ticket:
            labelTicket.text = Localization.Get("GameTop_Bonus_Amount", info.amount);
			PlayAnimationAndStop(ticketAnim, ticketInAnimName);
			break;
		case CommonDefine.QuestionBoxType.InGameItem:
            labelIngameItem.text = Localization.Get("GameTop_Bonus_Amount", info.amount);
            // Inside the in-game item reward, the size-up picture is shown only when itemId equals
            // 4.
            sizeUpItemObject.SetActive(info.itemId == 4);
			PlayAnimationAndStop(ingameitemAnim, ingameitemInAnimName);
			break;
        case CommonDefine.QuestionBoxType.TiltReverse:
            // No hide coroutine is started here, so the tilt-reverse reward stays until Stop is
            // called.
            PlayAnimation(tiltReverseAnim, tiltReverseInAnimName);
            break;
		}
	}

	/// <summary>
	/// With no earlier Play the panel hides at once. After a tilt-reverse reward it plays the
	/// out-animation and hides when that ends. After any other type it does nothing, because those
	/// rewards hide themselves.
	/// </summary>
	public void Stop()
	{
        if (m_questionBoxInfo == null)
            StopNow();
        else
        {
            if (m_questionBoxInfo.type == CommonDefine.QuestionBoxType.TiltReverse)
            {
                PlayAnimationAndStop(tiltReverseAnim, tiltReverseOutAnimName);
            }
        }
	}

	public void StopNow()
	{
		SetActive(false);
	}

    private void PlayAnimationAndStop(Animation anim, string name)
    {
        PlayAnimation(anim, name);
        StartCoroutine(AnimationWaitAndStop(anim));
    }

    private void PlayAnimation(Animation anim, string name)
    {
        anim.Play(name);
    }

	/// <summary>
	/// isPlaying is checked right away and then once per frame; as soon as the animation is no
	/// longer playing, the whole panel is hidden.
	/// </summary>
	IEnumerator AnimationWaitAndStop(Animation anim)
	{
		while(true)
		{
			if (anim.isPlaying == false)
				break;
			yield return 0;
		}
		StopNow();
	}
}
