/*
 * Keeps a lazily created single instance that remembers which cross-promotion package names are
 * already done and decides whether a server-supplied promotion banner may be shown. The done list
 * lives in memory and in PlayerPrefs as one comma-joined string; it is loaded when the instance is
 * first created and rewritten on each save. SetPromotionInfo stores the promotion and runs
 * CheckInfo, which sets the availability flag that OpenBanner requires. Calling OpenBanner before
 * any promotion passes the checks does nothing. SendPromotionEvent reports an event through BKApi,
 * tagged with the account's Facebook ID and level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BraveRix;

public class CrossPromotionManager
{
    public CrossPromotionManager()
    {
    }

    /// <summary>
    /// PlayerPrefs key for the comma-joined list of finished package names.
    /// </summary>
    private const string playerpref_alreadydonecrosspromotionlist = "adcpl";

    static CrossPromotionManager s_instance;
    /// <summary>
    /// The first access creates the instance and loads the saved list, so IsAlreadyDoneLocalCP sees
    /// earlier sessions' entries from the start.
    /// </summary>
    public static CrossPromotionManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new CrossPromotionManager();
                s_instance.LoadLocalCPInfos();
            }
            return s_instance;
        }
    }

    private List<string> m_listAlreadyDoneCP = new List<string>();

    /// <summary>
    /// Clears the list before reloading it. Empty segments are dropped, so "a,,b" yields two
    /// entries.
    /// </summary>
    private void LoadLocalCPInfos()
    {
        m_listAlreadyDoneCP.Clear();

        string packgeNames = PlayerPrefs.GetString(playerpref_alreadydonecrosspromotionlist, string.Empty);

        if (!string.IsNullOrEmpty(packgeNames))
        {
            string[] splits = packgeNames.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var item in splits)
            {
                m_listAlreadyDoneCP.Add(item);
            }
        }
    }

    /// <summary>
    /// Appends without checking for duplicates, then rewrites the whole joined list to PlayerPrefs
    /// on each call.
    /// </summary>
    public void SaveLocalCPInfo(string packageName)
    {
        m_listAlreadyDoneCP.Add(packageName);
        PlayerPrefs.SetString(playerpref_alreadydonecrosspromotionlist, string.Join(",", m_listAlreadyDoneCP.ToArray()));
    }

    /// <summary>
    /// Linear scan with exact, case-sensitive string comparison.
    /// </summary>
    public bool IsAlreadyDoneLocalCP(string packageName)
    {
        foreach (var item in m_listAlreadyDoneCP)
        {
            if (item == packageName)
                return true;
        }

        return false;
    }

    private BraveRix.CPM_PromotionInfo m_promotionInfo;
    /// <summary>
    /// Stays false until CheckInfo accepts a promotion.
    /// </summary>
    bool m_isPromotionAvailable = false;

    public void OpenBanner()
    {
        if (false == m_isPromotionAvailable)
            return;

        PopupUI.Instance.OpenPromotionBanner(m_promotionInfo.ClientToImageUrl, m_promotionInfo.ClientToUrl);
    }

    public void SendPromotionEvent(CPM_EventType type)
    {
        var request = new BraveRix.CPM_EventRequest();
        request.EventType = type;
        request.UID = AccountManager.Instance.FacebookID;
        request.Value = AccountManager.Instance.Level;

        BKApi.Instance.PromotionEvent(request, PromotionEventCallback);
    }

    public void SetPromotionInfo(CPM_PromotionInfo info)
    {
        m_promotionInfo = info;
        CheckInfo();
    }

    /// <summary>
    /// The promotion's store list is matched against a lowercase name for the current store,
    /// falling back to "android" for unlisted types. The comparison is exact and case-sensitive, so
    /// "ios,android" matches on Android but "Android" does not.
    /// </summary>
    void CheckInfo()
    {
        string[] storeTypes = m_promotionInfo.ClientToOpenStores.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        string myStoreType = string.Empty;

        switch (CommonDefine.StoreType)
        {
            case eStoreType.eStoreType_Android:
                myStoreType = "android";
                break;
            case eStoreType.eStoreType_IOS:
                myStoreType = "ios";
                break;
            case eStoreType.eStoreType_Facebook:
                myStoreType = "facebook";
                break;
            case eStoreType.eStoreType_Amazon:
                myStoreType = "amazon";
                break;
            default:
                myStoreType = "android";
                break;
        }

        bool isMatchStoreType = false;

        foreach (var type in storeTypes)
        {
            if (type == myStoreType)
            {
                isMatchStoreType = true;
                break;
            }
        }

        if (false == isMatchStoreType)
            return;

        // Availability also requires a BeginTimeSpan of 0 or less and an EndTimeSpan of 0 or more.
        // Either failing check returns before the flag is set.
        if ((m_promotionInfo.BeginTimeSpan > 0) || (m_promotionInfo.EndTimeSpan < 0))
            return;

        m_isPromotionAvailable = true;
    }

    private void PromotionEventCallback(bool isSuccess, int errorCode, string responseData)
    {
        if (false == isSuccess)
            return;
    }
}
