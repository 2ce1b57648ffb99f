/*
 * One chat choice: it keeps the key and shows its localized text.
 */
using UnityEngine;

public class PanelChatSelectSlot : MonoBehaviour {
	public UILabel labelChat;
	string m_chat;

	public void Play(string chat)
	{
		m_chat = chat;
		labelChat.text = Localization.Get(chat);
	}

	public string ChatText
	{
		get
		{
			return m_chat;
		}
	}
}
