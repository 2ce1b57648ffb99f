/*
 * A chat picker. Play opens it and builds slots from originalSlot, one per chat index, and
 * clicking a slot sends that slot's text key over the network. Init rebuilds the slots only on
 * first use or after the language changes. Stop fires the close callback and hides the panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelChatSelect : MonoBehaviourObject {

	public delegate void CloseDelegate();

	public GameObject originalSlot;
	public UIGrid uiGrid;

	public GameObject		btnCloseChat;


	bool m_isInit;
	CloseDelegate		m_closeDelegate;

	

	string m_lastLangage = string.Empty;

	List<GameObject> m_listSlot = new List<GameObject>();

	public bool isPhaseGameResult;

	public void Play(CloseDelegate closeDelegate)
	{
		m_closeDelegate = closeDelegate;
		SetActive(true);
		Init();
	}

	public void Stop()
	{
		if(m_closeDelegate != null)
		{
			m_closeDelegate();
		}
		SetActive(false);
	}

	void Init()
	{
		if(m_isInit && m_lastLangage == Localization.language)
			return;

		Clear();
		originalSlot.SetActive(false);

		

		// Indices run from 0 to 35. In the game-result phase, only the indices listed in
		// gameresult_chat_msg_numbers get a slot.
		for(int i=0; i < 36; ++i)
		{
			if( isPhaseGameResult ) {
				bool bCheckResultChart = false;
				foreach( int num in BowlingDefine.gameresult_chat_msg_numbers ) {
					if( num == i ) {
						bCheckResultChart = true;
						break;
					}

				}

				if( bCheckResultChart == false )
					continue;

			}

			GameObject obj = (GameObject)GameObject.Instantiate(originalSlot);
			obj.SetActive(true);
			PanelChatSelectSlot slot = obj.GetComponent<PanelChatSelectSlot>();
			string key = ChatIdxToString(i);
			slot.Play(key);
			obj.name = key;
			Utility.SetParentSaveChildLocalTranform(uiGrid.transform, obj.transform);
			UIEventListener.Get(obj).onClick = OnClickFunction;
			// Renamed to a zero-padded index, so 7 becomes 007 and alphabetical grid sorting keeps
			// numeric order. This overwrites the earlier key name.
			obj.name = string.Format("{0:000}", i);
			m_listSlot.Add(obj);
			
		}

		

		uiGrid.sorting = UIGrid.Sorting.Alphabetic;
		uiGrid.Reposition();
		m_isInit = true;
		m_lastLangage = Localization.language;

		UIEventListener.Get(btnCloseChat).onClick = OnClickFunction;
	}

	void Clear()
	{
		foreach(GameObject obj in m_listSlot)
		{
			GameObject.DestroyImmediate(obj);
		}
		m_listSlot.Clear();
	}

	string ChatIdxToString(int idx)
	{
		return "Game_Chat_" + idx;
	}

	void SendChat(string chat)
	{
		BKNetwork.Instance.SendChat(chat);
		// Sending a chat also closes the panel.
		Stop();
	}

	void OnClickFunction(GameObject go)
	{
		if(go == btnCloseChat)
		{
			Stop();
			return;
		}

		for(int i=0, sz=m_listSlot.Count; i<sz; ++i)
		{
			if(go == m_listSlot[i])
			{
				PanelChatSelectSlot slot = m_listSlot[i].GetComponent<PanelChatSelectSlot>();
				// The slot's stored key, not the localized text shown on screen, is what gets
				// sent.
				SendChat(slot.ChatText);
				break;
			}
		}
	}
}
