/*
 * A splash panel that can show a sequence of CI textures, each for its own time. It then waits
 * until FinishedPhaseInitialize is called before changing to the Title phase. OnIn passes null, so
 * the texture sequence is skipped and only the wait runs.
 */
using UnityEngine;
using System.Collections;

public class PanelCI : UIPopupPanel {

	[System.Serializable]
	public class CIObject
	{
		public CIType type;
		public Texture2D texture;
		public float time;
	}

	public enum CIType
	{
		Google
	}

	public UITexture texCI;
	public GameObject copyrightObj;
	public CIObject[] ciObjects;
	bool m_isFinishedPhaseInitialize = false;

	protected override void OnIn(bool isFirstCall) {
		StartCoroutine(PlayCI(null));
	}

	public void FinishedPhaseInitialize()
	{
		m_isFinishedPhaseInitialize = true;
	}

	IEnumerator PlayCI(CIType[] types)
	{
		if(types != null)
		{
			texCI.gameObject.SetActive(true);

			for(int i=0; i<types.Length; ++i)
			{
				foreach(CIObject obj in ciObjects)
				{
					// Only the first matching entry for each type is shown.
					if(obj.type == types[i])
					{
						copyrightObj.SetActive(types[i] == CIType.Google);
						texCI.mainTexture = obj.texture;
						yield return new WaitForSeconds(obj.time);
						break;
					}
				}
			}
		}

		while(m_isFinishedPhaseInitialize == false)
		{
			yield return null;
		}
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Title);
	}
}
