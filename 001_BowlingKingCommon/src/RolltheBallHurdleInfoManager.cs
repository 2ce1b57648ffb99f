/*
 * Loads two encrypted XML tables of hurdle placements and lane settings and serves lookups from
 * them. Each table is read through ResourceManager.GetCacheData, so a patched copy in the cache
 * wins over the bundled one. The table is then decrypted and its Node elements are walked with
 * TinyXmlReader. Hurdle rows become lane ID to position ID to object ID list, and lane rows become
 * BowlingRushLaneInfo keyed by their NO field. Getters see data only after Load, which clears both
 * tables first, so a second call replaces the data rather than merging it.
 */
using System;
using System.Collections.Generic;
using BraveRix;

/// <summary>
/// RollTheBallHurdle(: Whole xts Data Version)
/// </summary>
public class RolltheBallHurdleInfoManager
{
	const string hurdleinfo_filename = "New_RefBSpos.xts";
	const string laneinfo_filename = "New_RefBSLaneInfo.xts";

	static RolltheBallHurdleInfoManager s_instance = null;
	/// <summary>
	/// Lane ID -&gt; (position ID -&gt; object IDs placed at that position).
	/// </summary>
	Dictionary<int, Dictionary<int, int[]>> m_dictHurdleInfo = new Dictionary<int, Dictionary<int, int[]>>();
	Dictionary<int, BowlingRushLaneInfo> m_dictLaneInfo = new Dictionary<int, BowlingRushLaneInfo>();

	public static RolltheBallHurdleInfoManager Instance
	{
		get
		{
			if( s_instance == null )
			{
				s_instance = new RolltheBallHurdleInfoManager();
			}

			return s_instance;
		}
	}

	public void Load()
	{
		LoadHurdleInfo();
		LoadLaneInfo();
	}

	void LoadHurdleInfo()
	{
		m_dictHurdleInfo.Clear();

		byte[] bytes = ResourceManager.Instance.GetCacheData( hurdleinfo_filename );
		byte[] decrypt = Galnevex_Xts.Decrypt( bytes );

		TinyXmlReader reader = new TinyXmlReader( Utility.ToString( decrypt ) );

		while( reader.Read() )
		{
			if( reader.tagName == "Node" && reader.isOpeningTag )
			{
				int laneId = 0;
				int posId = 0;
				int [] item_idlist = null;

				// Read("Node") walks the child elements until this Node closes. Fields missing
				// from a Node keep their defaults, so lane and position fall back to 0 and the ID
				// list stays null.
				while( reader.Read("Node")  )
				{
					if( reader.tagName == "LaneID" && reader.isOpeningTag ){					laneId = Convert.ToInt32( reader.content ); }
					if( reader.tagName == "POSID" && reader.isOpeningTag ){					posId = Convert.ToInt32( reader.content ); }
					if( reader.tagName == "ObjectID" && reader.isOpeningTag )
					{
						string idListData = Convert.ToString( reader.content );
						// Empty entries are dropped, so "3,,7" yields [3, 7]; a non-numeric entry
						// makes Convert.ToInt32 throw.
						string [] id_listArray = idListData.Split(new char[]{','}, StringSplitOptions.RemoveEmptyEntries);

						int [] idList = new int[id_listArray.Length];
						for(int i =0;i<id_listArray.Length;++i)
						{
							idList[i] = System.Convert.ToInt32(id_listArray[i]);
						}

						item_idlist = idList;
					}
				}

				if( !m_dictHurdleInfo.ContainsKey( laneId ) )
				{
					Dictionary<int, int[]> dictItems = new Dictionary<int, int[]>();
					dictItems.Add( posId, item_idlist);

					m_dictHurdleInfo.Add( laneId, dictItems );
				}
				else
				{
					Dictionary<int, int[]> dictItems = m_dictHurdleInfo[laneId];
					// A repeated lane and position pair overwrites the earlier row, so the last
					// Node in the file wins.
					if( !dictItems.ContainsKey( posId ) )
					{
						dictItems.Add( posId ,item_idlist);
					}
					else
					{
						dictItems[posId] = item_idlist;
					}
					m_dictHurdleInfo[laneId] = dictItems;
				}

			}
		}


	}

	void LoadLaneInfo()
	{
		m_dictLaneInfo.Clear();

		byte[] bytes = ResourceManager.Instance.GetCacheData( laneinfo_filename );
		byte[] decrypt = Galnevex_Xts.Decrypt( bytes );

		TinyXmlReader reader = new TinyXmlReader( Utility.ToString( decrypt ) );

		while( reader.Read() )
		{
			if( reader.tagName == "Node" && reader.isOpeningTag )
			{
				int lane_id = 0;
				int lane_Amount = 0;
				int lane_ID_min = 0;
				int lane_ID_max = 0;
				bool isFixRandom = false;

				while(reader.Read("Node"))
				{
					if( reader.tagName == "NO" && reader.isOpeningTag ){ lane_id = Convert.ToInt32( reader.content ); }
					if( reader.tagName == "LaneAmount" && reader.isOpeningTag ){ lane_Amount = Convert.ToInt32( reader.content ); }
					if( reader.tagName == "LaneID_Min" && reader.isOpeningTag ){ lane_ID_min = Convert.ToInt32( reader.content ); }
					if( reader.tagName == "LaneID_Max" && reader.isOpeningTag ){ lane_ID_max = Convert.ToInt32( reader.content ); }
					if( reader.tagName == "FixRandom" && reader.isOpeningTag )
					{
						int temp = Convert.ToInt32( reader.content );
						// Only the value 1 turns FixRandom on; any other number means off.
						isFixRandom = temp == 1? true:false;
					}

				}
				// Dictionary.Add throws ArgumentException if two Nodes share the same NO.
				m_dictLaneInfo.Add(lane_id,new BowlingRushLaneInfo(lane_Amount,lane_ID_min,lane_ID_max,isFixRandom));
			}
		}

	}


	public Dictionary< int, int[]> GetHurdlePosition( int laneId )
	{
		if( m_dictHurdleInfo != null )
		{
			if(  m_dictHurdleInfo.ContainsKey( laneId ) )
			{
				// Returns the stored inner dictionary itself, so changes made by the caller alter
				// the cached table; an unknown lane gets a fresh empty one.
				return m_dictHurdleInfo[laneId];
			}
			else
			{
				return new Dictionary<int,int[]>();
			}
		}
		else
		{
			return new Dictionary<int, int[]>();
		}
	}

	public BowlingRushLaneInfo GetLaninfo(int id)
	{
		if(m_dictLaneInfo.ContainsKey(id))
		{
			return m_dictLaneInfo[id];
		}
		else
		{
			// Unknown IDs get a fallback of amount 1, ID range 1 to 2 and FixRandom off, rather
			// than null.
			return new BowlingRushLaneInfo(1,1,2,false);
		}
	}

	public int GetDicHurdleLength { get{ return m_dictHurdleInfo.Count; } }
	public int GetDicLaneInfoLength { get{ return m_dictLaneInfo.Count; } }
}

/// <summary>
/// Plain data row from the lane table; the constructor sets every field, but the fields stay public
/// and writable.
/// </summary>
public class BowlingRushLaneInfo
{
	public int laneAmount;
	public int laneID_Min;
	public int laneID_Max;
	public bool isFixRandom;

	public BowlingRushLaneInfo( int _laneAmount, int _laneID_Min, int _laneID_Max, bool _isFixRandom )
	{
		laneAmount = _laneAmount;
		laneID_Min = _laneID_Min;
		laneID_Max = _laneID_Max;
		isFixRandom = _isFixRandom;
	}
}
