/*
 * Loads the HiLo reward and entry-fee table from a cached, encrypted XML resource and answers
 * lookups from it. Load must run before GetrewardChip or GetentryFee. It clears both maps,
 * decrypts the cached bytes and parses each Node element into a section, a step, an entry fee and
 * a reward. Rewards are keyed by section and step, and entry fees by the section cast to
 * HiLoChipsType.
 */
using UnityEngine;
using System.Collections.Generic;
using BKNetworkFrameworkCS;
using BraveRix;

public class HighLowManager
{
    /// <summary>
    /// Has no Equals or GetHashCode override, so two instances with the same ids are different
    /// dictionary keys. For that reason, lookups scan the keys instead of indexing.
    /// </summary>
    class RewardInfo
    {
        public int sectionId;
        public int stepId;

        public RewardInfo(int _sectionId, int _stepId)
        {
            sectionId = _sectionId;
            stepId = _stepId;
        }

        public void Set(int _sectionId,int _stepId)
        {
            sectionId = _sectionId;
            stepId = _stepId;
        }
    }

    private const string hilow_filename = "New_RefHiLow.xts";

	private static HighLowManager	s_instance;

    private Dictionary<HighLowManager.RewardInfo, int> m_dicRewardChip = new Dictionary<HighLowManager.RewardInfo, int>();
    private Dictionary<CommonDefine.HiLoChipsType, int> m_dicEntryFee = new Dictionary<CommonDefine.HiLoChipsType, int>();

    public static HighLowManager Instance
	{
		get
		{
			if( s_instance == null )
			{
				s_instance = new HighLowManager();
			}

			return s_instance;
		}

	}

    public void Load()
	{
        LoadInfo();
    }

    //New_RefHiLow.xts
    void LoadInfo()
    {
        //hash 테이블 비우기
        m_dicRewardChip.Clear();
        m_dicEntryFee.Clear();

        // The file is read by name from ResourceManager's cache and decrypted before parsing, and
        // its content is turned into text with Utility.ToString.
        byte[] cacheData = ResourceManager.Instance.GetCacheData(hilow_filename);

        byte[] data = Galnevex_Xts.Decrypt(cacheData);

        TinyXmlReader reader = new TinyXmlReader(Utility.ToString( data ));

        while (reader.Read() == true)
        {

            if (reader.tagName == "Node" && reader.isOpeningTag == true)
            {
                // When a Node lacks one of the tags, section and step default to 1, and fee and
                // reward default to 0.
                int nSectionID = 1;
                int nStepID = 1;
                int nEntryFee = 0;
                int nRewardChip = 0;

                List<int> ints = new List<int>();

                // Inner tags are read while Read("Node") returns true; any tag other than the four
                // below is ignored.
                while (reader.Read("Node") == true)
                {
                    if (reader.tagName == "SectionID" && reader.isOpeningTag == true)
                    {
                        nSectionID = System.Convert.ToInt32(reader.content);
                    }

                    else if (reader.tagName == "StepID" && reader.isOpeningTag == true)
                    {
                        // Parsed as Int16, so a step id outside -32768..32767 throws
                        // OverflowException even though it is stored in an int.
                        nStepID = System.Convert.ToInt16(reader.content);
                    }

                    else if (reader.tagName == "EntryFee" && reader.isOpeningTag == true)
                    {
                        nEntryFee = System.Convert.ToInt32(reader.content);
                    }

                    else if (reader.tagName == "RewardChip" && reader.isOpeningTag == true)
                    {
                        nRewardChip = System.Convert.ToInt32(reader.content);
                    }
                }

                //보상 정보
                if (nRewardChip > 0)
                {
                    // Rows with a zero or negative reward are not stored. A repeated section and
                    // step pair is stored twice, because keys compare by reference.
                    m_dicRewardChip.Add(new RewardInfo(nSectionID, nStepID), nRewardChip);
                }

                //시작 가격 정보
                if(nEntryFee > 0)
                {
                    // Only rows with a positive fee are stored, and Add throws ArgumentException
                    // if two such rows share a section id.
                    m_dicEntryFee.Add((CommonDefine.HiLoChipsType)nSectionID, nEntryFee);
                }
            }
        }
    }

    //보상량 찾기
    public int GetrewardChip(int _sectionId,int _stepId)
    {
        // Scans all keys in order, and the first matching section and step wins. Returns -1 when
        // nothing matches, including before Load has run.
        foreach(RewardInfo info in  m_dicRewardChip.Keys)
        {
            if(IsSectionIDandStepID(info, _sectionId, _stepId))
            {
                return m_dicRewardChip[info];
            }
        }
        return -1;
    }

    bool IsSectionIDandStepID(RewardInfo _info,int _sectionId,int _stepId)
    {
        if (_info.sectionId == _sectionId && _info.stepId == _stepId)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    //시작 가격 찾기
    public int GetentryFee(CommonDefine.HiLoChipsType type)
    {
        // Throws KeyNotFoundException when the section had no positive fee or Load has not run.
        return m_dicEntryFee[type];
    }
}
