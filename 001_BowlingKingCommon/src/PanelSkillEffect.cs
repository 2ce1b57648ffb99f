/*
 * Plays one obstacle skill overlay at a time, ink, ketchup or pizza, chosen by the effect type.
 * PlayEffect hides the other two and starts the chosen entry clip and sound. Given a positive
 * duration, it also schedules a coroutine that plays the exit clip and then StopEffect. Index 0 of
 * each name array is the entry clip and index 1 the exit clip. m_EffectType is what that coroutine
 * reads to pick its exit clip.
 */
using System.Collections;
using UnityEngine;

public class PanelSkillEffect : MonoBehaviourObject
{
    public GameObject m_InkSkillObj;
    public Animation m_AnimInkSkill;
    public AudioClip m_InkAudio;

    public GameObject m_KetchupSkillObj;
    public Animation m_AnimKetchupSkill;
    public AudioClip m_KetchupAudio;

    public GameObject m_PizzaSkillObj;
    public Animation m_AnimPizzaSkill;
    public AudioClip m_PizzaAudio;

    public string[] m_InkSkillAnimNames = new string[2] { string.Empty, string.Empty };
    public string[] m_KetchupSkillAnimNames = new string[2] { string.Empty, string.Empty };
    public string[] m_PizzaSkillAnimNames = new string[2] { string.Empty, string.Empty };

    /// <summary>
    /// Set by PlayEffect and read by PlayInkOutEffectRoutine when its wait ends.
    /// </summary>
    private CommonDefine.eNewHurdleEffectType m_EffectType;

    public void PlayEffect(CommonDefine.eNewHurdleEffectType type, float duration)
    {
        _gameObject.SetActive(true);

        m_EffectType = type;

        GameObject skill_obj = null;
        Animation skill_ani = null;
        AudioClip skill_audio = null;
        string ani_name = string.Empty;

        // Each case turns off the two other overlays so a new effect replaces whichever one was
        // showing; an unmatched type leaves every local null.
        switch (m_EffectType)
        {
            case CommonDefine.eNewHurdleEffectType.PizzaCooker:
                StopInkEffect();
                StopKetchupEffect();

                skill_obj = m_PizzaSkillObj;
                skill_ani = m_AnimPizzaSkill;
                skill_audio = m_PizzaAudio;
                ani_name = m_PizzaSkillAnimNames[0];
                break;

            case CommonDefine.eNewHurdleEffectType.KetchuoCooker:
                StopInkEffect();
                StopPizzaEffect();

                skill_obj = m_KetchupSkillObj;
                skill_ani = m_AnimKetchupSkill;
                skill_audio = m_KetchupAudio;
                ani_name = m_KetchupSkillAnimNames[0];
                break;

            case CommonDefine.eNewHurdleEffectType.Octopus:
                StopPizzaEffect();
                StopKetchupEffect();

                skill_obj = m_InkSkillObj;
                skill_ani = m_AnimInkSkill;
                skill_audio = m_InkAudio;
                ani_name = m_InkSkillAnimNames[0];
                break;
        }

        // A missing object, animation, name or clip ends the whole effect through StopEffect,
        // which also deactivates the panel.
        if (null == skill_obj ||
            null == skill_ani ||
            string.IsNullOrEmpty(ani_name) ||
            null == skill_ani.GetClip(ani_name))
        {
            StopEffect();
            return;
        }

        skill_obj.SetActive(true);
        skill_ani.Stop();
        skill_ani.Play(ani_name);

        if (null != skill_audio)
        {
            AudioManager.Instance.PlayAudioClip(skill_audio, AudioType.Effect);
        }

        // Cancels any exit routine from an earlier call so its timer cannot end this effect early;
        // with a duration of zero or less, the effect stays until StopEffect is called.
        StopAllCoroutines();
        if (duration > 0)
        {
            StartCoroutine(PlayInkOutEffectRoutine(duration));
        }
    }

    /// <summary>
    /// Resets everything: cancels the pending exit routine, hides and stops all three overlays and
    /// deactivates the panel object.
    /// </summary>
    public void StopEffect()
    {
        StopAllCoroutines();

        StopInkEffect();
        StopPizzaEffect();
        StopKetchupEffect();

        _gameObject.SetActive(false);
    }

    private void StopInkEffect()
    {
        if (null != m_InkSkillObj)
        {
            m_InkSkillObj.SetActive(false);
        }

        if (null != m_AnimInkSkill)
        {
            m_AnimInkSkill.Stop();
        }
    }

    private void StopPizzaEffect()
    {
        if (null != m_PizzaSkillObj)
        {
            m_PizzaSkillObj.SetActive(false);
        }

        if (null != m_AnimPizzaSkill)
        {
            m_AnimPizzaSkill.Stop();
        }
    }

    private void StopKetchupEffect()
    {
        if (null != m_KetchupSkillObj)
        {
            m_KetchupSkillObj.SetActive(false);
        }

        if (null != m_AnimKetchupSkill)
        {
            m_AnimKetchupSkill.Stop();
        }
    }

    /// <summary>
    /// Runs only when PlayEffect got a positive duration, e.g. 2 seconds: after the wait it plays
    /// the current type's exit clip, polls every frame until the clip ends, then calls StopEffect.
    /// </summary>
    IEnumerator PlayInkOutEffectRoutine(float duration)
    {
        yield return new WaitForSeconds(duration);

        Animation ani = null;
        string ani_name = string.Empty;

        switch (m_EffectType)
        {
            case CommonDefine.eNewHurdleEffectType.PizzaCooker:
                ani_name = m_PizzaSkillAnimNames[1];
                ani = m_AnimPizzaSkill;
                break;

            case CommonDefine.eNewHurdleEffectType.KetchuoCooker:
                ani_name = m_KetchupSkillAnimNames[1];
                ani = m_AnimKetchupSkill;
                break;

            case CommonDefine.eNewHurdleEffectType.Octopus:
                ani_name = m_InkSkillAnimNames[1];
                ani = m_AnimInkSkill;
                break;
        }

        // Without a usable exit clip, the overlay is hidden straight after the wait.
        if (null == ani || string.IsNullOrEmpty(ani_name) ||
            null == ani.GetClip(ani_name))
        {
            StopEffect();
            yield break;
        }

        ani.Stop();
        ani.Play(ani_name);

        while (ani.isPlaying)
        {
            yield return null;
        }

        StopEffect();
    }
}
