/*
 * Shows one of three star sprites for a single-mode score and hides the whole slot for zero or
 * negative scores.
 */
using UnityEngine;

public class PanelSingleStarSlot : MonoBehaviour 
{
	public UISprite[] m_UISpriteStarSlot = new UISprite[3];

	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}

    public void SetScore(int nScore)
    {
        if (0 < nScore)
        {
            gameObject.SetActive(true);

            for (int i = 0; i < 3; ++i)
                m_UISpriteStarSlot[i].gameObject.SetActive(false);

            // Thresholds are strict and checked from the top: with, say, CheckSingleStar1 100 and
            // CheckSingleStar2 200, a score of 150 shows slot 1, 200 also slot 1, and 201 slot 2.
            if (ShardConfigInfo.Instance.CheckSingleStar2 < nScore)
            {
                m_UISpriteStarSlot[2].gameObject.SetActive(true);
            }
            else if (ShardConfigInfo.Instance.CheckSingleStar1 < nScore)
            {
                m_UISpriteStarSlot[1].gameObject.SetActive(true);
            }
            else
            {
                m_UISpriteStarSlot[0].gameObject.SetActive(true);
            }
        }
        else
            gameObject.SetActive(false);
    }
}
