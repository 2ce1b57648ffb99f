/*
 * Lets the player search for other players by text. While the input field is focused, OnUpdate
 * re-checks the text whenever it changes and swaps the enabled and disabled search buttons
 * according to CanSearch. Search runs from the button or from submitting the input. It skips a
 * repeat of the last query, shows a searching placeholder and sends the request. SearchPlayerAck,
 * registered in Awake, then replaces the slots with one per result or a no-result slot. Every
 * created slot is tracked in m_listSlot so that ClearSlot can destroy it on open, close and each
 * new search.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupSearchNew : UIPopupPanel
{
	public UIInput inputSearch = null;
	public GameObject btnSearch = null;
	public GameObject btnSearchDisable = null;

	public GameObject searchUserOriginalSlot = null;
    public GameObject nowSearchingSlot = null;
    public GameObject noResultSlot = null;

    public UIGrid searchUseruiGrid = null;

    string m_prevCheckText = null;
    string m_prevSearchText = null;
    string m_addUserName = null;

    List<GameObject> m_listSlot = new List<GameObject>();

	void Awake()
	{
		UIEventListener.Get(btnSearch).onClick = OnClickFunction;
        searchUserOriginalSlot.SetActive(false);
        nowSearchingSlot.SetActive(false);
        noResultSlot.SetActive(false);
        // The panel starts with the disabled button shown, which matches an empty input that
        // CanSearch rejects.
        btnSearchDisable.SetActive(true);
        btnSearch.SetActive(false);

        // The handler is assigned rather than added, so it replaces any handler registered before.
        BKNetwork.Instance.SearchPlayerAck = SearchPlayerAck;
	}

	void OnClickFunction(GameObject go)
	{
		if (go == btnSearch)
		{
            Search();
		}
    }

	void OnInputSearchSubmit(string inputString)
	{
        Search();
	}

    void SearchPlayerAck(List<BKNetworkFrameworkCS.CSearchPlayerInfo> searchPlayers)
    {
        // The searching placeholder added by Search is also in m_listSlot, so it is removed here
        // along with the old results.
        ClearSlot();
        if (searchPlayers.Count == 0)
        {
            MakeNoResultSlot();
        }
        else
        {
            foreach (var info in searchPlayers)
            {
                MakeSlot(info);
            }
        }
        // Alphabetic sorting orders slots by object name, which player slots set to the player
        // UID.
        searchUseruiGrid.sorting = UIGrid.Sorting.Alphabetic;
        searchUseruiGrid.Reposition();
    }

	protected override void OnIn(bool isFirstCall)
	{
        // Clearing m_prevSearchText lets the same query be searched again after the panel reopens.
        inputSearch.value = m_prevSearchText = m_prevCheckText = string.Empty;
        ClearSlot();
	}

	protected override void OnOut()
	{
		ClearSlot();
	}

    protected override void OnUpdate()
    {
        if (inputSearch.isSelected == false)
        {
            return;
        }

        // Only a changed text is evaluated, so the buttons are checked at most once per edit.
        if (m_prevCheckText == inputSearch.value)
        {
            return;
        }
        m_prevCheckText = inputSearch.value;

        bool currentActive = btnSearch.activeSelf;
        bool CanSearch = this.CanSearch(m_prevCheckText);
        if(CanSearch != currentActive)
        {
            btnSearch.SetActive(CanSearch);
            btnSearchDisable.SetActive(!CanSearch);
        }
    }

    void ClearSlot()
    {
        foreach (var go in m_listSlot)
        {
            // DestroyImmediate removes the slots at once, before new ones are parented to the grid
            // in the same frame.
            DestroyImmediate(go);
        }
        m_listSlot.Clear();
    }

    void MakeSlot(BKNetworkFrameworkCS.CSearchPlayerInfo info)
    {
        var go = Instantiate(searchUserOriginalSlot) as GameObject;
        go.SetActive(true);
        var JSlot = go.GetComponent<PanelPopupSearchNewPlayerSlot>();
        Utility.SetParentSaveChildLocalTranform(searchUseruiGrid.transform, go.transform);
        JSlot.Play(info, this);
        m_listSlot.Add(go);
    }
    void MakeNowSearchingSlot()
    {
        var go = Instantiate(nowSearchingSlot) as GameObject;
        go.SetActive(true);
        Utility.SetParentSaveChildLocalTranform(searchUseruiGrid.transform, go.transform);
        m_listSlot.Add(go);
    }
    void MakeNoResultSlot()
    {
        var go = Instantiate(noResultSlot) as GameObject;
        go.SetActive(true);
        Utility.SetParentSaveChildLocalTranform(searchUseruiGrid.transform, go.transform);
        m_listSlot.Add(go);
    }

    void Search()
    {
        string input = inputSearch.value;
        // A query equal to the last one sent is ignored.
        if (m_prevSearchText == input)
        {
            return;
        }

        if (CanSearch(input) == false)
        {
            return;
        }

        m_prevSearchText = input;
        ClearSlot();
        MakeNowSearchingSlot();

        BKNetwork.Instance.ReqeuestSearchPlayer(input);
    }

    /// <summary>
    /// "123456789" passes as nine digits, "12345" fails, "ab" passes and "a" fails. An empty string
    /// counts as all digits with length 0, so it fails.
    /// </summary>
    bool CanSearch(string curText)
    {
        bool isDigit = true;
        foreach(char c in curText)
        {
            if(!char.IsDigit(c))
            {
                isDigit = false;
                break;
            }
        }

        if(isDigit)
        {
            if(curText.Length == 9)
            {
                return true;
            }
        }
        else if(curText.Length > 1)
        {
            return true;
        }

        return false;
    }

    public string AddUserName
    {
        get
        {
            return m_addUserName;
        }
        set
        {
            m_addUserName = value;
        }
    }

}
