/*
 * Credits popup that, while a press is held, moves a particle effect to the pressed point and
 * replays it, with a touch sound each frame; each time the panel opens, leftover particles are
 * cleared.
 */
using UnityEngine;

public class PanelCredits : UIPopupPanel
{
    public ParticleSystem touchParticle;
    public AudioClip touchAudioClip;

    public Camera uiCamera
    {
        get { return PrefabManager.Instance.UI2DCamera; }
    }

    protected override void OnIn(bool isFirstCall)
    {
        if (isFirstCall)
        {
            touchParticle.playOnAwake = false;
        }

        touchParticle.Clear();
    }

    protected override void OnUpdate()
    {
        if (InputHelper.IsPressed)
        {
            // The screen position is mapped through the UI camera so the effect appears under the
            // finger in the UI's world space.
            Vector3 pos = uiCamera.ScreenToWorldPoint(InputHelper.TouchPos);
            touchParticle.transform.position = pos;
            touchParticle.Play();

            AudioManager.Instance.PlayAudioClip(touchAudioClip, AudioType.Effect);
        }
    }
}
