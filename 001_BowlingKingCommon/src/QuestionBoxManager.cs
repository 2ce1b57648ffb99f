/*
 * Tracks which bowling frames hold a question box during one game and what the local player has
 * picked up. StartGame maps each frame to a table entry from QuestionBoxInfoManager, PlayFrame
 * shows or hides the shared box prefab for each frame, and PlayQuestionBoxItem reports a pickup to
 * the server, records it and plays its sound a second later. ReadyGame and StartGame both reset
 * the frame map, but only StartGame resets the pickup list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class QuestionBoxManager : MonoBehaviour
{
    static QuestionBoxManager s_instance = null;

    // 실시간으로 사용되는 정보
    private Dictionary<int, QuestionBoxInfo> m_dictFrameQuestionBoxInfo = new Dictionary<int, QuestionBoxInfo>();
    /// <summary>
    /// Pickups in the order PlayQuestionBoxItem received them; kept through ReadyGame and cleared
    /// by StartGame.
    /// </summary>
    private List<QuestionBoxInfo> m_listCurrentGamePlayItem = new List<QuestionBoxInfo>();

    public QuestionBoxManager()
    {
    }

    public static QuestionBoxManager Instance
    {
        get
        {
            // With no instance yet, one is created on a new GameObject; Awake also assigns
            // s_instance, so the last instance to wake is the one returned.
            if (null == s_instance)
                s_instance = new GameObject("QuestionBoxManager").AddComponent<QuestionBoxManager>();
            return s_instance;
        }
    }

    public BowlingQuestionBox bowlingQuestionBox
    {
        get { return PrefabManager.Instance.bowlingQuestionBox; }
    }

    void Awake()
    {
        s_instance = this;

        m_dictFrameQuestionBoxInfo.Clear();

        // The box starts hidden until PlayFrame decides to show it.
        bowlingQuestionBox.SetActive(false);
    }

    public void ReadyGame()
    {
        m_dictFrameQuestionBoxInfo.Clear();
        bowlingQuestionBox.Stop();
    }

    public void StartGame(Dictionary<byte, int> dictInfo)
    {
        m_dictFrameQuestionBoxInfo.Clear();
        m_listCurrentGamePlayItem.Clear();
        bowlingQuestionBox.Stop();

        // Keys are frame numbers and values are question box IDs; an ID missing from the table
        // stores null for that frame, which PlayFrame treats as no box.
        foreach (var item in dictInfo)
        {
            SetFrameInfo(item.Key, item.Value);
        }
    }

    public void PlayFrame(int frame, bool isMine)
    {
        QuestionBoxInfo info = GetQuestionBoxInfo(frame);

        // The box appears only on the local player's frame, when that frame has an entry and the
        // account has at least one chip; every other case stops it.
        if (info != null && isMine && AccountManager.Instance.Chip > 0)
        {           
            bowlingQuestionBox.Play(info);
        }
        else
        {
            bowlingQuestionBox.Stop();
        }
    }

    public void PlayQuestionBoxItem(QuestionBoxInfo info)
    {
        // info must not be null; the server is notified before the pickup is recorded locally.
        BKNetwork.Instance.NotifyPickupQuestionBox(info.id);

        m_listCurrentGamePlayItem.Add(info);

        AudioClip clip = null;
        // Types other than the four listed get no sound; TiltReverse also applies its effect to
        // the current player at once.
        switch (info.type)
        {
            case CommonDefine.QuestionBoxType.Chip:
                {
                    clip = bowlingQuestionBox.chipAudioClip;
                }
                break;

            case CommonDefine.QuestionBoxType.Ticket:
                {
                    clip = bowlingQuestionBox.ticketAudioClip;
                }
                break;

            case CommonDefine.QuestionBoxType.InGameItem:
                {
                    clip = bowlingQuestionBox.ingameItemAudioClip;
                }
                break;

            case CommonDefine.QuestionBoxType.TiltReverse:
                {
                    BowlingPlayerManager.Instance.CurrentPlayer.TiltReverse();
                    clip = bowlingQuestionBox.tiltReverseAudioClip;
                }
                break;
        }

        if (null != clip)
        {
            // The coroutine runs on this component, so the sound plays only if the component is
            // still active after the one-second wait.
            StartCoroutine(WaitAndPlayAudioClip(clip));
        }
    }

    public QuestionBoxInfo GetQuestionBoxInfo(int frame)
    {
        QuestionBoxInfo info = null;
        m_dictFrameQuestionBoxInfo.TryGetValue(frame, out info);
        return info;
    }

    public QuestionBoxInfo[] GetCurrentGamePlayQuestionBoxInfos()
    {
        // Returns a new array, so callers cannot change the list itself, though the entries are
        // the same objects.
        return m_listCurrentGamePlayItem.ToArray();
    }

    private void SetFrameInfo(int frame, int questionBoxId)
    {
        QuestionBoxInfo info = QuestionBoxInfoManager.Instance.GetQuestionBoxItemInfo(questionBoxId);
        
        if (m_dictFrameQuestionBoxInfo.ContainsKey(frame))
        {
            m_dictFrameQuestionBoxInfo[frame] = info;
        }
        else
        {
            m_dictFrameQuestionBoxInfo.Add(frame, info);
        }
    }

    private IEnumerator WaitAndPlayAudioClip(AudioClip clip)
    {
        yield return new WaitForSeconds(1f);

        AudioManager.Instance.PlayAudioClip(clip, AudioType.Effect);
    }

    public int CurrentGamePlayItemCount
    {
        get { return m_listCurrentGamePlayItem.Count; }
    }

}
