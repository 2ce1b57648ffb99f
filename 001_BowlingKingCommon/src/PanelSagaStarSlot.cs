/*
 * A positive count shows the badge and activates only slot count-1, so 2 shows slot 1. Zero or
 * less hides it.
 */
using UnityEngine;

public class PanelSagaStarSlot : MonoBehaviourObject
{
	public GameObject[] m_StarSlot = new GameObject[3];
	
	public void SetStarCount(int star_count)
	{
		if(star_count > 0)
		{
			SetActive(true);
			for(int a=0; a<3; ++a)
			{
				if( m_StarSlot[a] == null ) continue;

				if(a == star_count-1)
				{
					m_StarSlot[a].SetActive(true);
				}
				else
				{
					m_StarSlot[a].SetActive(false);
				}
			}
		}
		else
		{
			SetActive(false);
		}
	}
}
