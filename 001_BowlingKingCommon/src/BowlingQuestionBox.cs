using UnityEngine;

/// <summary>
/// 소원의 컵: stands where the frame's obstacle set marks (or at the default spot) and gives its
/// item when the ball rolls through it.
/// </summary>
public class BowlingQuestionBox : MonoBehaviourObject
{
    public AudioClip chipAudioClip;
    public AudioClip ticketAudioClip;
    public AudioClip ingameItemAudioClip;
    public AudioClip tiltReverseAudioClip;

    QuestionBoxInfo m_questionBoxInfo;

    public void Play(QuestionBoxInfo info)
    {
        m_questionBoxInfo = info;

        HurdleSet hurdleSet = HurdleSetManager.Instance.GetQuestionBoxHurdleSet();
        _position = hurdleSet != null ? hurdleSet.GetQuestionBoxPosition() : BowlingDefine.default_questionbox_position;

        SetActive(true);
    }

    public void Stop()
    {
        m_questionBoxInfo = null;
        SetActive(false);
    }

    void OnTriggerEnter(Collider other)
    {
        if (null != m_questionBoxInfo && other.CompareTag("ball"))
        {
            QuestionBoxManager.Instance.PlayQuestionBoxItem(m_questionBoxInfo);
            Stop();
        }
    }
}
