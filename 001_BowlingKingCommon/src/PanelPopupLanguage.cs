/*
 * Language picker popup. OnIn builds one PanelPopupLanguageSlot per language that
 * NGUILocalizationManager reports, and marks the current Localization.language as both selected
 * and in use. Clicking a slot only moves the selection through SelectSlot. Accept marks the
 * selected slot as in use, switches the language, reloads the data managers and returns to the
 * main menu, while Cancel just closes. Slots are destroyed on every opening and in OnOut.
 */
using System.Collections.Generic;
using UnityEngine;

public class PanelPopupLanguage : UIPopupPanel
{
	// Inspector.
	public GameObject langSelectOriginalSlot = null;		// 언어 오브젝트 목록.
	public UIGrid langSelectUiGrid = null;					// 언어 오브젝트 grid.
	public UIDragScrollView draggablePanel = null;			// 언어 목록 스크롤.

	public GameObject btnAccept = null;						// 승인 버튼.
	public GameObject btnCancel = null;						// 취소 버튼.

	/// <summary>
	/// SelectSlot compares against this to ignore a click on the language that is already selected;
	/// ClearSlot resets it to null.
	/// </summary>
	string m_selectedLanguage = null;						// 선택한 언어.
	PanelPopupLanguageSlot m_selectedSlot = null;			// 선택한 언어 슬롯.

	List<GameObject> m_listSlots = new List<GameObject>();	// 언어 슬롯 목록.

	protected override void OnIn(bool isFirstCall)
	{
		if (isFirstCall)
		{
			langSelectOriginalSlot.SetActive(false);
			UIEventListener.Get(btnAccept).onClick = OnClickFunction;
			UIEventListener.Get(btnCancel).onClick = OnClickFunction;
		}

		// 기존 리스트 지우기.
		ClearSlot();

		// 언어 목록 만들기.
		string[] langList = NGUILocalizationManager.instance.GetLanguageList();
		string currentLanguage = Localization.language;

		for (int i = 0; i < langList.Length; i++)
		{
			PanelPopupLanguageSlot slot = MakeSlot(langList[i]);

            // The current language's slot goes through SelectSlot, which is not skipped because
            // ClearSlot has just reset m_selectedLanguage to null.
            if (currentLanguage == langList[i])
            {
                SelectSlot(slot);
                slot.SetUse(true);
            }
		}

		// 정렬.
		langSelectUiGrid.sorting = UIGrid.Sorting.Alphabetic;
		
		// Reposition.
		langSelectUiGrid.Reposition();
	
		// draggablePanel 리포지션.
		draggablePanel.scrollView.ResetPosition();
	}

	protected override void OnOut()
	{
		ClearSlot();
	}
	
	void OnClickFunction(GameObject go)
	{
		// 승인 버튼.
		if (go == btnAccept)
		{
            // Sets the selected slot as the one in use before the language switch takes effect.
            UseSlot(m_selectedSlot);
			NGUILocalizationManager.instance.OnLocalize(m_selectedLanguage);

            // After the language switch these managers reload, then the game mode becomes OneOnOne
            // and the phase Mainmenu; Accept does not call Out itself.
            AccountInfoManager.Instance.Load();
            AchievementInfoManager.Instance.Load();
            RankManager.Instance.Load();
            StageInfoManager.Instance.Load();
            TournamentStageInfoManager.Instance.Load();
            GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.OneOnOne);
		    PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
            ABTestManager.Instance.RemoveAchievementByABTest();
		}
		// 취소 버튼.
		else if (go == btnCancel)
		{
			Out();
		}
	}

	public void SelectSlot(PanelPopupLanguageSlot slot)
	{
		string language = slot.GetLanguage();

		// Clicking the language that is already selected does nothing, so a selection cannot be
		// toggled off.
		if (language == m_selectedLanguage)
		{
			return;
		}

		// 선택한 언어로 셋팅.
		m_selectedLanguage = language;

		// 전에 선택한 슬롯의 셀렉트 끔.
		if (m_selectedSlot != null)
		{
			m_selectedSlot.SetSelected(false);
		}

		m_selectedSlot = slot;

		// 슬롯의 셀렉트 켬.
		slot.SetSelected(true);
	}

    void UseSlot(PanelPopupLanguageSlot useSlot)
    {
        // Every in-use marker is cleared before the chosen one is set, so only one shows; objects
        // without the component are skipped.
        foreach(GameObject go in m_listSlots)
        {
            PanelPopupLanguageSlot slot = go.GetComponent<PanelPopupLanguageSlot>();
            if (slot == null)
                continue;

            slot.SetUse(false);
        }
        useSlot.SetUse(true);
    }

	void ClearSlot()
	{
		foreach (GameObject go in m_listSlots)
		{
			GameObject.DestroyImmediate(go);
		}

		m_listSlots.Clear();

		// 선택한 언어 초기화.
		m_selectedLanguage = string.Empty;
		m_selectedLanguage = null;
	}
	
	PanelPopupLanguageSlot MakeSlot(string language)
	{
		GameObject go = GameObject.Instantiate(langSelectOriginalSlot) as GameObject;
		go.SetActive(true);

		PanelPopupLanguageSlot slot = go.GetComponent<PanelPopupLanguageSlot>();

		// 그리드를 parent 로 지정.
		Utility.SetParentSaveChildLocalTranform(langSelectUiGrid.transform, go.transform);

		slot.Play(language, this);

		m_listSlots.Add(go);

        return slot;
	}
}
