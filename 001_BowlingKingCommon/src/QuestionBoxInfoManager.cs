/*
 * Loads the question box item table from a cached, decrypted XML resource into a dictionary keyed
 * by ID, and serves lookups by that ID. Load must run before GetQuestionBoxItemInfo can find
 * anything; until then, or for an unknown ID, lookups return null.
 */
using System.Collections.Generic;
using UnityEngine;
using BKNetworkFrameworkCS;

public class QuestionBoxInfo
{
    public int id;
    public CommonDefine.QuestionBoxType type;
    public int itemId;
    public long amount;

    public QuestionBoxInfo(int _id, CommonDefine.QuestionBoxType _type, int _itemId, long _amount)
    {
        id = _id;
        type = _type;
        itemId = _itemId;
        amount = _amount;
    }
}

public class QuestionBoxInfoManager
{
    private const string iteminfo_filename = "New_RefQuestionBoxItem.xts";

    private static QuestionBoxInfoManager s_instance;
    private Dictionary<int, QuestionBoxInfo> m_dictQuestionBoxItemInfo = new Dictionary<int, QuestionBoxInfo>();

    public QuestionBoxInfoManager()
    {
    }

    public static QuestionBoxInfoManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new QuestionBoxInfoManager();
            }
            return s_instance;
        }
    }

    public void Load()
    {
        LoadQuestionBoxItemInfo();
    }

    private void LoadQuestionBoxItemInfo()
    {
        // Clearing first means a second Load replaces the table instead of adding to it.
        m_dictQuestionBoxItemInfo.Clear();

        byte[] _cfgByte = ResourceManager.Instance.GetCacheData(iteminfo_filename);
        // The cached bytes are decrypted before being turned into text for the XML reader.
        byte[] _decptsData = BraveRix.Galnevex_Xts.Decrypt(_cfgByte);
        TinyXmlReader xr = new TinyXmlReader(Utility.ToString(_decptsData));

        while (xr.Read())
        {
            if (xr.tagName == "Node" && xr.isOpeningTag)
            {
                // These defaults stay for any child tag a Node lacks: 0 for the numbers and
                // Invalid for the type.
                int id = 0;
                CommonDefine.QuestionBoxType type = CommonDefine.QuestionBoxType.Invalid;
                int itemId = 0;
                long amount = 0;

                // The inner loop reads the tags inside the current Node, so all of one record's
                // fields are gathered before it is stored.
                while (xr.Read("Node"))
                {
                    if (xr.tagName == "ID" && xr.isOpeningTag)
                    {
                        // Convert.ToInt32 throws on non-numeric content, so one malformed value
                        // stops the whole load.
                        id = System.Convert.ToInt32(xr.content);
                    }

                    if (xr.tagName == "Type" && xr.isOpeningTag)
                    {
                        // The number is cast straight to the enum with no range check.
                        type = (CommonDefine.QuestionBoxType)System.Convert.ToInt32(xr.content);
                    }

                    if (xr.tagName == "ItemID" && xr.isOpeningTag)
                    {
                        itemId = System.Convert.ToInt32(xr.content);
                    }

                    if (xr.tagName == "Amount" && xr.isOpeningTag)
                    {
                        amount = System.Convert.ToInt64(xr.content);
                    }
                }

                // Dictionary.Add throws if two Nodes share the same ID.
                m_dictQuestionBoxItemInfo.Add(id, new QuestionBoxInfo(id, type, itemId, amount));
            }
        }
    }

    public QuestionBoxInfo GetQuestionBoxItemInfo(int id)
    {
        QuestionBoxInfo info = null;
        // TryGetValue leaves info null when the ID is absent.
        m_dictQuestionBoxItemInfo.TryGetValue(id, out info);
        return info;
    }

}
