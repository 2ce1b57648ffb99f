/*
 * Holds two hurdle tables read from decrypted XML files: preset rows that pair an obstacle preset
 * with a pin preset, and per-hurdle effect settings. Load reads the preset table and then the
 * effect table, and each loader clears its own dictionary first, so a reload replaces the data.
 * LoadOffLine swaps the preset table for one built-in row. Lookups return null for unknown ids,
 * IsSavePath reports false for them, and the singleton is a plain object created on first access.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One preset row, keyed in the manager by its id.
/// </summary>
public class HurdleInfo
{
    public int id;
    public int hurdleId;
    public int pinId;
    public int pinCount;
    public bool isSave;

    public HurdleInfo(int _id, int _hurdleId, int _pinId, int _pinCount, bool _isSave)
    {
        id = _id;
        hurdleId = _hurdleId;
        pinId = _pinId;
        pinCount = _pinCount;
        isSave = _isSave;
    }
}

/// <summary>
/// Effect settings for one hurdle; the scale, values and times arrive already divided by 1000.
/// </summary>
public class NewHurdleInfo
{
    public int ID;
    public byte EffectType;
    public byte AniLoop;
    public byte AniIndex;
    /// <summary>
    /// Defaults to a scale of 1 and three zeroed slots each for effect values and times.
    /// </summary>
    public float ObjScale = 1f;
    public float[] EffectValue = new float[3];
    public float[] EffectTime = new float[3];

    public NewHurdleInfo(int id, byte effect_type, byte ani_loop, byte ani_index, float obj_scale, float[] effect_value, float[] effect_time)
    {
        ID = id;
        EffectType = effect_type;
        AniLoop = ani_loop;
        AniIndex = ani_index;
        ObjScale = obj_scale;

        // A null array keeps the three-slot default instead of storing null.
        if (effect_value != null)
        {
            EffectValue = effect_value;
        }

        if (effect_time != null)
        {
            EffectTime = effect_time;
        }
    }
}

public class HurdleInfoManager
{
    // ============================================================================================
    //  Private Field
    // ============================================================================================
    private const string hurdleinfo_filename = "New_RefTrickShotPreset.xts";
    private const string newhurdleinfo_filename = "New_RefHurdleInfo.xts";


    /// <summary>
    /// Created lazily by Instance.
    /// </summary>
    private static HurdleInfoManager s_instance = null;

    // key : HurdleID, value : HurdleInfo
    private Dictionary<int, HurdleInfo> m_dictHurdleInfo = new Dictionary<int, HurdleInfo>();
    /// <summary>
    /// Keyed by the HurdleID tag of each row.
    /// </summary>
    private Dictionary<int, NewHurdleInfo> m_dictNewHurdleInfo = new Dictionary<int, NewHurdleInfo>();

    // ============================================================================================
    //  Variables 
    // ============================================================================================

    // ============================================================================================
    //  Function
    // ============================================================================================
    public static HurdleInfoManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new HurdleInfoManager();
            }

            return s_instance;
        }
    }

    /// <summary>
    /// The preset table is read before the effect table, and non-numeric tag content in either file
    /// makes Convert throw.
    /// </summary>
    public void Load()
    {
        PrevFileLoad();
        NewFileLoad();
    }

    /// <summary>
    /// Reads the preset file; each Node becomes one HurdleInfo, and absent tags keep the zero or
    /// false defaults.
    /// </summary>
    public void PrevFileLoad()
    {
        m_dictHurdleInfo.Clear();

        byte[] data = ResourceManager.Instance.GetCacheData(hurdleinfo_filename);
        byte[] binData = BraveRix.Galnevex_Xts.Decrypt(data);
        string decryptData = Utility.ToString(binData);

        TinyXmlReader xmlReader = new TinyXmlReader(decryptData);

        while (xmlReader.Read())
        {
            if (xmlReader.tagName == "Node" && xmlReader.isOpeningTag)
            {
                int id = 0;
                int hurdleId = 0;
                int pinId = 0;
                int pinCount = 0;
                bool isSave = false;

                while (xmlReader.Read("Node"))
                {
                    if (xmlReader.tagName == "ID" && xmlReader.isOpeningTag)
                    {
                        id = System.Convert.ToInt32(xmlReader.content);
                    }

                    if (xmlReader.tagName == "ObstaclePresetID" && xmlReader.isOpeningTag)
                    {
                        hurdleId = System.Convert.ToInt32(xmlReader.content);
                    }

                    if (xmlReader.tagName == "PinPresetID" && xmlReader.isOpeningTag)
                    {
                        pinId = System.Convert.ToInt32(xmlReader.content);
                    }

                    if (xmlReader.tagName == "PinCount" && xmlReader.isOpeningTag)
                    {
                        pinCount = System.Convert.ToInt32(xmlReader.content);
                    }

                    if (xmlReader.tagName == "IsSave" && xmlReader.isOpeningTag)
                    {
                        // IsSave is true only for the value 1.
                        isSave = System.Convert.ToInt32(xmlReader.content) == 1;
                    }
                }

                // Keyed by the row's ID value, and a repeated ID makes Dictionary.Add throw.
                m_dictHurdleInfo.Add(id, new HurdleInfo(id, hurdleId, pinId, pinCount, isSave));
            }
        }
    }

    /// <summary>
    /// Reads the effect file. Its integer columns are stored in thousandths, so an ObjectScale of
    /// 1500 becomes 1.5 and an EffectTime1 of 250 becomes 0.25.
    /// </summary>
    public void NewFileLoad()
    {
        m_dictNewHurdleInfo.Clear();

        byte[] data = ResourceManager.Instance.GetCacheData(newhurdleinfo_filename);
        byte[] binData = BraveRix.Galnevex_Xts.Decrypt(data);
        string decryptData = Utility.ToString(binData);

        TinyXmlReader xmlReader = new TinyXmlReader(decryptData);

        while (xmlReader.Read())
        {
            if (xmlReader.tagName == "Node" && xmlReader.isOpeningTag)
            {
                int id = 0;
                byte effecttype = 0;
                byte aniloop = 0;
                byte aniindex = 0;
                // Stays 1 when a row has no ObjectScale tag; fresh arrays are made for each row so
                // rows never share storage.
                float obj_scale = 1f;
                float[] effectvalue = new float[3];
                float[] efect_time = new float[3];

                while (xmlReader.Read("Node"))
                {
                    // Closing tags are skipped, so each opening tag is matched once by the chain
                    // below.
                    if (!xmlReader.isOpeningTag) continue;

                    if (xmlReader.tagName == "HurdleID") { id = System.Convert.ToInt32(xmlReader.content); }
                    else if (xmlReader.tagName == "EventType") { effecttype = System.Convert.ToByte(xmlReader.content); }
                    else if (xmlReader.tagName == "LoofType") { aniloop = System.Convert.ToByte(xmlReader.content); }
                    else if (xmlReader.tagName == "AniIndex") { aniindex = System.Convert.ToByte(xmlReader.content); }
                    else if (xmlReader.tagName == "ObjectScale")
                    {
                        // Parsed as an integer first, so a fractional value in the file makes
                        // Convert.ToInt32 throw.
                        obj_scale = System.Convert.ToInt32(xmlReader.content);
                        obj_scale /= 1000f;
                    }
                    else if (xmlReader.tagName == "EffectValue1")
                    {
                        // Slots 0 to 2 hold the columns numbered 1 to 3.
                        effectvalue[0] = System.Convert.ToInt32(xmlReader.content);
                        effectvalue[0] /= 1000f;
                    }
                    else if (xmlReader.tagName == "EffectTime1")
                    {
                        efect_time[0] = System.Convert.ToInt32(xmlReader.content);
                        efect_time[0] /= 1000f;
                    }
                    else if (xmlReader.tagName == "EffectValue2")
                    {
                        effectvalue[1] = System.Convert.ToInt32(xmlReader.content);
                        effectvalue[1] /= 1000f;
                    }
                    else if (xmlReader.tagName == "EffectTime2")
                    {
                        efect_time[1] = System.Convert.ToInt32(xmlReader.content);
                        efect_time[1] /= 1000f;
                    }
                    else if (xmlReader.tagName == "EffectValue3")
                    {
                        effectvalue[2] = System.Convert.ToInt32(xmlReader.content);
                        effectvalue[2] /= 1000f;
                    }
                    else if (xmlReader.tagName == "EffectTime3")
                    {
                        efect_time[2] = System.Convert.ToInt32(xmlReader.content);
                        efect_time[2] /= 1000f;
                    }
                }

                // Keyed by HurdleID; a repeated value throws, and a row without a HurdleID tag is
                // stored under 0.
                m_dictNewHurdleInfo.Add(id, new NewHurdleInfo(id, effecttype, aniloop, aniindex, obj_scale, effectvalue, efect_time));
            }
        }
    }

    public void LoadOffLine()
    {
        m_dictHurdleInfo.Clear();

        // Offline fallback: only the preset table is replaced, by one row with id 0 and 10 pins
        // that is not a save path, and the effect table is left unchanged.
        m_dictHurdleInfo.Add(0, new HurdleInfo(0, 0, 0, 10, false));
    }

    public HurdleInfo GetHurdleInfo(int id)
    {
        HurdleInfo info = null;

        // TryGetValue leaves the result null when the id is unknown.
        m_dictHurdleInfo.TryGetValue(id, out info);

        return info;
    }

    public NewHurdleInfo GetNewHurdleInfo(int id)
    {
        NewHurdleInfo info = null;

        // TryGetValue leaves the result null when the id is unknown.
        m_dictNewHurdleInfo.TryGetValue(id, out info);

        return info;
    }

    /// <summary>
    /// False for unknown ids as well as for rows whose IsSave value was not 1.
    /// </summary>
    public bool IsSavePath(int id)
    {
        HurdleInfo info = GetHurdleInfo(id);

        if (info == null)
        {
            return false;
        }

        return info.isSave;
    }
}
