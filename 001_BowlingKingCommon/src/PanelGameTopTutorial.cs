/*
 * Shows one tutorial highlight at a time, each made of a frame object and a background object
 * indexed by Type. Init marks every type as still showable; a zero-filled m_OneClick means nothing
 * appears if Init is skipped. SetTutorial hides all highlights and shows the chosen one now or
 * after a delay, and OffTutorial on a visible highlight marks that type done so later SetTutorial
 * calls for it show no highlight.
 */
using UnityEngine;

public class PanelGameTopTutorial : MonoBehaviourObject
{
    public enum Type
    {
        MyProfile,
        Equipment,
        SizeUp,
        NoGutter,
        RivalProfile,

        Max
    }

    private Type m_eType;

    public GameObject[] frameTutorialObject = new GameObject[(int)Type.Max];
    public GameObject[] frameTutorialBGObject = new GameObject[(int)Type.Max];

    /// <summary>
    /// True while a type may still be shown; OffTutorial clears it once the highlight has been
    /// visible and dismissed.
    /// </summary>
    private bool[] m_OneClick = new bool[(int)Type.Max];

	#region MonoBehaviour functions

	void Awake()
	{
	}

    public void Init()
    {
        for (int i = 0; i < (int)Type.Max; ++i)
        {
            m_OneClick[i] = true;
        }
    }

    public void SetTutorial(Type eType, float fDelayTime = 0.0f)
    {
        m_eType = eType;

        SetActive(true);

        for (int i = 0; i < (int)Type.Max; ++i)
        {
            if (frameTutorialObject[i] != null)
            {
                frameTutorialObject[i].SetActive(false);
                frameTutorialBGObject[i].SetActive(false);
            }
        }

        if (fDelayTime > 0.0f)
        {
            // OnTutorial reads m_eType when it runs, so an earlier pending call would show the new
            // type at the old time; cancelling leaves only the new delay.
            if (IsInvoking("OnTutorial"))
            {
                CancelInvoke("OnTutorial");
            }

            Invoke("OnTutorial", fDelayTime);
        }
        else
        {
            OnTutorial();
        }
    }

    void OnTutorial()
    {
        if (m_OneClick[(int)m_eType])
        {
            frameTutorialObject[(int)m_eType].SetActive(true);
            frameTutorialBGObject[(int)m_eType].SetActive(true);
        }
    }

    public void OffTutorial(Type eType)
    {
        // Dismissing a highlight that is not visible, such as one still waiting on its delay, does
        // not mark it done.
        if (frameTutorialObject[(int)eType].activeSelf)
        {
            m_OneClick[(int)eType] = false;

            frameTutorialObject[(int)eType].SetActive(false);
            frameTutorialBGObject[(int)eType].SetActive(false);
        }
    }

	public void Stop()
	{
        SetActive(false);
	}

	#endregion
}
