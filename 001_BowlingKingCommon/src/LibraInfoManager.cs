/*
 * Loads two decrypted XML tables into lookups. The trial table is keyed by trial name and holds an
 * ID and a default group type. The group table is keyed by trial ID, with each list pairing group
 * names to group types. Load must run before GetLibraInfo or GetGroupType, and each call clears
 * and rebuilds both tables. ABTestManager uses the trial table for defaults and, while parsing a
 * response, maps a trial name to its ID and then a group name to a group type.
 */
using UnityEngine;
using System.Collections.Generic;

public class LibraInfoManager
{
	public class LibraInfo
	{
		public int nID;
		public int nDefaultGroupType;
		public string strTrialName;
		public LibraInfo(LibraInfo _LibraInfo )
		{
			nID = _LibraInfo.nID;
			nDefaultGroupType = _LibraInfo.nDefaultGroupType;
			strTrialName = _LibraInfo.strTrialName;
		}

		public LibraInfo (int _id, int _defaultGroupType, string _trialName)
		{
			nID = _id;
			nDefaultGroupType = _defaultGroupType;
			strTrialName = _trialName;
		}
	}
	public class LibraGroupInfo
	{
		public int nLibraID;
		public int nGroupType;
		public string strGroupName;

		public LibraGroupInfo( LibraGroupInfo _LibraInfo )
		{
			nLibraID =  _LibraInfo.nLibraID;
			nGroupType = _LibraInfo.nGroupType;
			strGroupName = _LibraInfo.strGroupName;
		}

		public LibraGroupInfo( int _libraId , int _GroupType, string _groupName )
		{
			nLibraID = _libraId;
			nGroupType = _GroupType;
			strGroupName = _groupName;
		}

	}

	private static LibraInfoManager s_instance = null;
	public static LibraInfoManager Instance
	{
		get
		{
			if( s_instance == null )
			{
				s_instance = new LibraInfoManager();
			}
			return s_instance;
		}
	}
	
	private const string LibraGroupinfo_filename = "New_RefLibraGroup.xts";
	/// <summary>
	/// One list per trial ID, so several groups share an ID. Rows with no LibraID tag are stored
	/// under 0.
	/// </summary>
	private Dictionary<int, List<LibraGroupInfo>> m_DicLibraGroupInfo = new Dictionary<int, List<LibraGroupInfo>>();
	
	private const string Librainfo_filename = "New_RefLibra.xts";
	/// <summary>
	/// Keyed by trial name. Rows without a TrialName tag are keyed by the empty string.
	/// </summary>
	private Dictionary<string, LibraInfo> m_DicLibraInfos = new Dictionary<string, LibraInfo>();
	
    /// <summary>
    /// Rebuilds the group table, then the trial table. Neither read depends on the other.
    /// </summary>
    public void Load()
    {
        LoadLibraGroupInfo();
        LoadLibraInfo();
    }

    private void LoadLibraGroupInfo()
    {
        m_DicLibraGroupInfo.Clear();
        byte[] kData = ResourceManager.Instance.GetCacheData( LibraGroupinfo_filename );
		byte[] kDecrypt = BraveRix.Galnevex_Xts.Decrypt( kData );
        TinyXmlReader reader = new TinyXmlReader( Utility.ToString(kDecrypt) );

        while( reader.Read() )
		{
			if( reader.tagName == "Node" && reader.isOpeningTag )
			{
                int nLibraID = 0;
                int nGroupType = 0;
                string strGroupName = string.Empty;
                
				// The locals above are reset for each Node, so a missing tag leaves its default
				// rather than the previous row's value.
				while( reader.Read( "Node" ) )
				{
					if( reader.tagName == "LibraID" && reader.isOpeningTag )
					{
						nLibraID = System.Convert.ToInt32( reader.content );
					}
					else if( reader.tagName == "GroupType" && reader.isOpeningTag )
					{
						nGroupType = System.Convert.ToInt32( reader.content );
					}
					else if( reader.tagName == "GroupName" && reader.isOpeningTag )
					{
						strGroupName = System.Convert.ToString( reader.content );
					}
				}

                // Creates the list on the first row for an ID and appends later rows in file
                // order.
                if (!m_DicLibraGroupInfo.ContainsKey(nLibraID))
                    m_DicLibraGroupInfo.Add(nLibraID, new List<LibraGroupInfo>());

                LibraGroupInfo libraGroupInfo = new LibraGroupInfo(nLibraID, nGroupType, strGroupName);
                m_DicLibraGroupInfo[nLibraID].Add(libraGroupInfo);
			}
		}
    }

    public LibraInfo GetLibraInfo(string trial_name)
    {
        LibraInfo libraInfo = null;
        if (m_DicLibraInfos.TryGetValue(trial_name, out libraInfo))
        {
            return libraInfo;
        }

        return null;
    }

    /// <summary>
    /// Returns the group type of the first group under the ID whose name matches exactly, case
    /// included. An unknown ID, an empty list or no match all give 0, which callers treat as no
    /// change. For example, ID 14 with groups "A" as 1 and "B" as 2 returns 2 for "B".
    /// </summary>
    public int GetGroupType(int group_id, string group_name)
    {
        LibraGroupInfo libraGroupInfo = null;
        List<LibraInfoManager.LibraGroupInfo> list_info = new List< LibraGroupInfo >();

        if (m_DicLibraGroupInfo.TryGetValue(group_id, out list_info))
        {
            if (list_info.Count <= 0)
                return 0;

            for (int i = 0; i < list_info.Count; i++)
            {
                libraGroupInfo = list_info[i];
                if (libraGroupInfo.strGroupName.Equals(group_name))
                {
                    return libraGroupInfo.nGroupType;
                }
            }       
        }

        return 0;
    }

    private void LoadLibraInfo()
    {
        m_DicLibraInfos.Clear();

		byte[] kData = ResourceManager.Instance.GetCacheData( Librainfo_filename );
		byte[] kDecrypt = BraveRix.Galnevex_Xts.Decrypt( kData );
        TinyXmlReader reader = new TinyXmlReader( Utility.ToString(kDecrypt) );

        while (reader.Read())
        {
            if (reader.tagName == "Node" && reader.isOpeningTag)
            {
                int id = 0;
                int defaultType = 0;
                string trialName = string.Empty;
                
                while (reader.Read("Node"))
                {
                    if (reader.tagName == "ID" && reader.isOpeningTag)
                    {
                        id = System.Convert.ToInt32(reader.content);
                    }
                    else if (reader.tagName == "DefaultGroupType" && reader.isOpeningTag)
                    {
                        defaultType = System.Convert.ToInt32(reader.content);
                    }
                    else if (reader.tagName == "TrialName" && reader.isOpeningTag)
                    {
                        trialName = System.Convert.ToString(reader.content);
                    }
                };

                // Dictionary.Add throws on a duplicate trial name, which stops the rest of the
                // load.
                m_DicLibraInfos.Add(trialName, new LibraInfo(id, defaultType, trialName));
            }
        }
    }

    /// <summary>
    /// Returns the live dictionary, which Load clears and refills, rather than a copy.
    /// </summary>
    public Dictionary<string, LibraInfo> DicLibraInfos
    {
        get { return m_DicLibraInfos; }
    }
}
