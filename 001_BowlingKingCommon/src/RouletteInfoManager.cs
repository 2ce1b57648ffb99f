/*
 * Loads the roulette reward table and answers queries by section. LoadRewardInfo decrypts the
 * cached or bundled table and sorts each Node into one of four lists. The lists are registered in
 * m_listReward in a fixed order, so section number n maps to index n - 1. The getters index that
 * wrapper with the eRouletteType value minus one, so the enum values and the table's SectionID
 * numbers must agree. Load must run before any getter, and running it again clears and refills the
 * same list objects.
 */
using System;
using System.Collections.Generic;
using BraveRix;

/// <summary>
/// Roulette Manage
/// </summary>
public class RouletteInfoManager
{
	const string rewardinfo_filename		= "New_RefRouletteRewardInfo.xts";				// reward information

	static RouletteInfoManager s_instance	= null;

	List<BKNetworkFrameworkCS.CReward> m_listBallReward		= new List<BKNetworkFrameworkCS.CReward>();
	List<BKNetworkFrameworkCS.CReward> m_listCharReward		= new List<BKNetworkFrameworkCS.CReward>();
	List<BKNetworkFrameworkCS.CReward> m_listSpinFreeReward = new List<BKNetworkFrameworkCS.CReward>();
	List<BKNetworkFrameworkCS.CReward> m_listSpinReward		= new List<BKNetworkFrameworkCS.CReward>();
	/// <summary>
	/// Indexed by SectionID - 1; entry 0 is the same list object as m_listBallReward, entry 1 is
	/// m_listCharReward, and so on.
	/// </summary>
	List<List<BKNetworkFrameworkCS.CReward>> m_listReward	= new List<List<BKNetworkFrameworkCS.CReward>>();


	public static RouletteInfoManager Instance
	{
		get
		{
			if( s_instance == null )
			{
				s_instance = new RouletteInfoManager();
			}

			return s_instance;
		}
	}

	public void Load()
    {
        LoadRewardInfo();
    }

    void LoadRewardInfo()
    {
		m_listBallReward.Clear();
		m_listCharReward.Clear();
		m_listSpinFreeReward.Clear();
		m_listSpinReward.Clear();
		m_listReward.Clear();

		// The order of these Adds fixes which SectionID fills which list: 1 goes to
		// m_listBallReward and 4 goes to m_listSpinReward.
		m_listReward.Add( m_listBallReward );
		m_listReward.Add( m_listCharReward );
		m_listReward.Add( m_listSpinFreeReward );
		m_listReward.Add( m_listSpinReward );

        byte[] bytes = ResourceManager.Instance.GetCacheData(rewardinfo_filename);
        byte[] decrypt = Galnevex_Xts.Decrypt(bytes);

        TinyXmlReader reader = new TinyXmlReader(Utility.ToString(decrypt));
        
        if( reader != null)
        {
			while (reader.Read())
            {
                if (reader.tagName == "Node" && reader.isOpeningTag)
                {
					BKNetworkFrameworkCS.CReward info = new BKNetworkFrameworkCS.CReward();
					// Stays 0 when a Node has no SectionID, and that Node's reward is then dropped
					// below.
					int nType = 0;
                    while (reader.Read("Node"))
                    {
						if( reader.tagName == "SectionID" && reader.isOpeningTag )
						{
							nType = Convert.ToInt32(reader.content);
						}
						if (reader.tagName == "RewardType" && reader.isOpeningTag)
                        {
							string stType = Convert.ToString (reader.content);
                            // A name not listed here leaves info.Type as the new CReward had it.
                            switch ( stType )
                            {
                                case "Chip":
								info.Type = BKNetworkFrameworkCS.RewardType.Chip;
                                    break;
                                case "Ticket":
								info.Type = BKNetworkFrameworkCS.RewardType.Ticket;
                                    break;
								case "Item":
								info.Type = BKNetworkFrameworkCS.RewardType.Item;
                                    break;
								case "Ball":
								info.Type = BKNetworkFrameworkCS.RewardType.Ball;
                                    break;
                            }
                        }
						if( reader.tagName == "RewardKey" && reader.isOpeningTag )
						{
							info.Key = Convert.ToInt32(reader.content);
						}
						if (reader.tagName == "RewardValue" && reader.isOpeningTag)
                        {
							info.Value = Convert.ToInt32(reader.content);
                        }
                    }
					// A SectionID of 0 or less is skipped; a value above 4 indexes past the four
					// lists and throws ArgumentOutOfRangeException.
					if( nType > 0 )
						m_listReward[nType-1].Add( info );
                }
            }
        }
    }

	public BKNetworkFrameworkCS.CReward[] GetRewardInfos( eRouletteType eSectionID )
	{
		// ToArray copies the list, so callers cannot change the stored table through the returned
		// array.
		return m_listReward[(int)eSectionID-1].ToArray();
	}

	public BKNetworkFrameworkCS.CReward GetRandomRewardInfo( eRouletteType eSectionID )
	{
		List<BKNetworkFrameworkCS.CReward> list = m_listReward[(int)eSectionID - 1];
		// Random.Range with ints excludes the upper bound, so each index from 0 to Count-1 is
		// equally likely; an empty section makes list[0] throw.
		return list[ UnityEngine.Random.Range(0,list.Count)];
	}

	public BKNetworkFrameworkCS.CReward[] GetRewardInfos( eRouletteType eSectionID ,BKNetworkFrameworkCS.RewardType eRewardType)
	{
		List<BKNetworkFrameworkCS.CReward> list = new List<BKNetworkFrameworkCS.CReward>();
		switch(eSectionID)
		{
		// Reads the ball field directly; after Load it is the same list as m_listReward[0].
		case eRouletteType.Ball:
			{
				foreach(BKNetworkFrameworkCS.CReward reward in m_listBallReward)
				{
					// Null entries are skipped, and matches keep their table order.
					if( reward != null )
					{
						if(reward.Type == eRewardType)
						{
							list.Add(reward);
						}
					}
				}
			}
			break;
		// Every section other than Ball is filtered from its own list.
		default:
			{

				foreach(BKNetworkFrameworkCS.CReward reward in m_listReward[(int)eSectionID-1])
				{
					if( reward != null )
					{
						if(reward.Type == eRewardType)
						{
							list.Add(reward);
						}
					}
				}
			}
			break;
		}



		return list.ToArray();
	}

	/// <summary>
	/// The cost comes from ShardConfigInfo, not from the reward table.
	/// </summary>
	public int NeedCash { get { return ShardConfigInfo.Instance.RouletteCost; } }
}
