using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs the screen panels and the popup stack.
/// Play queues a screen (a main panel with sub panels). The next screen starts once the main panel
/// of the last one has settled: hidden, or done with its in animation and not going out by itself.
/// IsProcessed is true only when no screen is queued, the main panel of the last screen started is
/// hidden, and no panel is in its in/out animation.
/// PlayPopup pushes a popup level; the top level owns the focus, and a level drops when its main
/// panel is hidden. CloseAll (at each phase change) puts out the popups and the screens started
/// since the last CloseAll. The touch defence blocks the back button until closed or timed out.
/// It updates after the other behaviours of a frame, so a back key that a panel takes to leave
/// a screen is not seen again by the phase that the leave returns to.
/// </summary>
[DefaultExecutionOrder(100)]
public class UIPopupPanelManager : MonoBehaviour
{
	private class PlayInfo
	{
		public UIPopupPanel		panel;
		public UIPopupPanel[]	subPanels;

		public PlayInfo(UIPopupPanel _panel, UIPopupPanel[] _subPanels)
		{
			panel = _panel;
			subPanels = _subPanels;
		}

		public bool IsPlaying
		{
			get { return panel != null && panel._activeSelf; }
		}

		public bool Contains(UIPopupPanel target)
		{
			if (panel == target)
				return true;
			return subPanels != null && System.Array.IndexOf(subPanels, target) >= 0;
		}

		// The sub panels first: the main panel's OnIn may change the phase, whose leave then puts
		// them out with the old phase's panels.
		public void In()
		{
			if (subPanels != null)
			{
				foreach (UIPopupPanel subPanel in subPanels)
				{
					if (subPanel != null)
						subPanel.In();
				}
			}
			if (panel != null)
				panel.In();
		}

		public void OutNow()
		{
			if (panel != null)
				panel.OutNow();
			if (subPanels == null)
				return;
			foreach (UIPopupPanel subPanel in subPanels)
			{
				if (subPanel != null)
					subPanel.OutNow();
			}
		}
	}

	private List<UIPopupPanel>	m_listPanel = new List<UIPopupPanel>();		// Panels to update
	private Queue<PlayInfo>		m_queuePlay = new Queue<PlayInfo>();		// Screens waiting
	private List<PlayInfo>		m_listPlay = new List<PlayInfo>();		// Screens started since the last CloseAll, the last started last
	private List<PlayInfo>		m_listPopup = new List<PlayInfo>();		// Popup stack, the last on top

	private bool	m_isActiveInputDefence;
	private float	m_inputDefenceCloseTime;	// 0: no automatic close

	private static UIPopupPanelManager s_instance;

	public static UIPopupPanelManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = Utility.EditmodeCreateGameObject<UIPopupPanelManager>("UIPopupPanelManager");
			}
			return s_instance;
		}
	}

	/// <summary>
	/// True when the screens given to Play have finished: nothing queued, the main panel of the
	/// last one hidden, and no panel in its in/out animation. Earlier screens of a sequence are
	/// passed by the later ones, so only the last one counts.
	/// </summary>
	public static bool IsProcessed
	{
		get
		{
			UIPopupPanelManager manager = Instance;
			if (manager.m_queuePlay.Count > 0)
				return false;
			if (manager.m_listPlay.Count > 0 && manager.m_listPlay[manager.m_listPlay.Count - 1].IsPlaying)
				return false;
			foreach (UIPopupPanel panel in manager.m_listPanel)
			{
				if (panel != null && panel._activeSelf && panel.IsInOrOutAnimationPlaying)
					return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Number of popup levels on the stack.
	/// </summary>
	public static int CurrentLevel
	{
		get { return Instance.m_listPopup.Count; }
	}

	public static bool IsActiveInputDefence
	{
		get { return Instance.m_isActiveInputDefence; }
	}

	private void Awake()
	{
		s_instance = this;
	}

	private void Update()
	{
		UpdateInputDefence();

		// A panel hidden by any means leaves the list; OutNow and SetActive(false) need no call here.
		m_listPanel.RemoveAll(panel => panel == null || panel._activeSelf == false);
		foreach (UIPopupPanel panel in m_listPanel.ToArray())
		{
			if (panel != null && panel._activeSelf)
				panel.UpdatePanel();
		}

		m_listPopup.RemoveAll(info => info.IsPlaying == false);

		PlayNext();
		UpdateFocus();
	}

	/// <summary>
	/// Clears the screens, the popup stack and the touch defence, as at the start of the title.
	/// Panels already shown stay as they are.
	/// </summary>
	public void Init()
	{
		m_queuePlay.Clear();
		m_listPlay.Clear();
		m_listPopup.Clear();
		CloseTouchDefence();
		UpdateFocus();
	}

	/// <summary>
	/// Queues a screen. It starts at once when the previous screen has settled.
	/// </summary>
	public static void Play(UIPopupPanel panel, params UIPopupPanel[] panels)
	{
		UIPopupPanelManager manager = Instance;
		manager.m_queuePlay.Enqueue(new PlayInfo(panel, panels));
		manager.PlayNext();
	}

	/// <summary>
	/// Opens a popup level on top of the stack. Opening a popup that is already on the stack moves
	/// it to the top.
	/// </summary>
	public static void PlayPopup(UIPopupPanel panel, params UIPopupPanel[] panels)
	{
		UIPopupPanelManager manager = Instance;
		manager.m_listPopup.RemoveAll(info => info.panel == panel);

		PlayInfo playInfo = new PlayInfo(panel, panels);
		manager.m_listPopup.Add(playInfo);
		playInfo.In();
		manager.UpdateFocus();
	}

	/// <summary>
	/// Hides every popup level and every screen started since the last CloseAll at once, and
	/// forgets the queued screens. A main panel whose OnIn changed the phase stays (UIPopupPanel.In).
	/// </summary>
	public static void CloseAll()
	{
		UIPopupPanelManager manager = Instance;
		PlayInfo[] popups = manager.m_listPopup.ToArray();
		manager.m_listPopup.Clear();
		for (int i = popups.Length - 1; i >= 0; --i)
		{
			popups[i].OutNow();
		}

		PlayInfo[] plays = manager.m_listPlay.ToArray();
		manager.m_listPlay.Clear();
		for (int i = plays.Length - 1; i >= 0; --i)
		{
			plays[i].OutNow();
		}

		manager.m_queuePlay.Clear();
		manager.UpdateFocus();
	}

	/// <summary>
	/// Drops the top popup level without touching its panels.
	/// </summary>
	public void LevelDown()
	{
		if (m_listPopup.Count > 0)
		{
			m_listPopup.RemoveAt(m_listPopup.Count - 1);
		}
		UpdateFocus();
	}

	/// <summary>
	/// Blocks the back button until CloseTouchDefence, or for fAutoCloseTime seconds when it is
	/// above 0. Each call replaces the previous time limit.
	/// </summary>
	public void OpenTouchDefence(float fAutoCloseTime = 0f)
	{
		m_isActiveInputDefence = true;
		m_inputDefenceCloseTime = (fAutoCloseTime > 0f) ? Time.realtimeSinceStartup + fAutoCloseTime : 0f;
	}

	/// <summary>
	/// The touch defence shown over a black back; isBlackBack false closes it.
	/// </summary>
	public void SetInputDefenceBlackBack(bool isBlackBack, float fAutoCloseTime = 0f)
	{
		if (isBlackBack)
			OpenTouchDefence(fAutoCloseTime);
		else
			CloseTouchDefence();
	}

	public void CloseTouchDefence()
	{
		m_isActiveInputDefence = false;
		m_inputDefenceCloseTime = 0f;
	}

	internal void AddPanel(UIPopupPanel panel)
	{
		if (m_listPanel.Contains(panel) == false)
		{
			m_listPanel.Add(panel);
		}
		panel.SetFocus(IsFocusPanel(panel));
	}

	private void UpdateInputDefence()
	{
		if (m_isActiveInputDefence && m_inputDefenceCloseTime > 0f && Time.realtimeSinceStartup >= m_inputDefenceCloseTime)
		{
			CloseTouchDefence();
		}
	}

	private void PlayNext()
	{
		while (m_queuePlay.Count > 0 && IsLastPlaySettled())
		{
			PlayInfo playInfo = m_queuePlay.Dequeue();
			m_listPlay.Add(playInfo);
			playInfo.In();
			// Its main panel's OnIn changed the phase, whose CloseAll dropped it; it stays (UIPopupPanel.In).
			if (playInfo.IsPlaying && m_listPlay.Contains(playInfo) == false)
				m_listPlay.Insert(0, playInfo);
		}
		UpdateFocus();
	}

	private bool IsLastPlaySettled()
	{
		if (m_listPlay.Count == 0 || m_listPlay[m_listPlay.Count - 1].IsPlaying == false)
			return true;

		UIPopupPanel panel = m_listPlay[m_listPlay.Count - 1].panel;
		return panel.IsInOrOutAnimationPlaying == false && panel.isAutomaticallyOut == false;
	}

	private bool IsFocusPanel(UIPopupPanel panel)
	{
		if (m_listPopup.Count == 0)
			return true;
		return m_listPopup[m_listPopup.Count - 1].Contains(panel);
	}

	private void UpdateFocus()
	{
		foreach (UIPopupPanel panel in m_listPanel.ToArray())
		{
			if (panel != null && panel._activeSelf)
				panel.SetFocus(IsFocusPanel(panel));
		}
	}
}
