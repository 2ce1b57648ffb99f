/*
 * Loads the slot machine tables and answers queries on them, so Load must run before any query.
 * LoadIcon reads the probability table into icon rows keyed by ID, tracking the largest prize
 * overall and per ticket type. LoadBonus reads the multiplier table into one row per ticket type,
 * tracking the smallest positive ticket count and the largest multiplier. Each table is fetched
 * from the resource cache, passed through Galnevex_Xts.Decrypt, turned into a string and walked
 * node by node with TinyXmlReader. The last winning and result type are plain values that callers
 * store and read back.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using BraveRix;

public class SlotMachineInfoManager
{
	const string slotinfo_filename = "New_RefSlotMachine_Probability.xts";
	const string slotbonusinfo_filename = "New_RefSlotMachine_ExtraMultiple.xts";

	public static string[] spriteName = new string[]
	{
	"Icon777",
	"Icon7",
	"IconBar3",
	"IconBar2",
	"IconBar1",
	"IconCherry",
	};

	/// <summary>
	/// Largest BasePrize over every icon row; BestPrize multiplies it by m_maxBonus.
	/// </summary>
	int m_maxPrize;
	int m_lastTotalWinning;
	CommonDefine.SlotMachineResultType m_lastResultType;

	Dictionary<CommonDefine.SlotMachineTicketType, BonusInfo> m_dictBonusList = new Dictionary<CommonDefine.SlotMachineTicketType, BonusInfo>();
	Dictionary<int, IconInfo> m_dictIconInfo = new Dictionary<int, IconInfo>();

	/// <summary>
	/// Starts at 10000 and only positive TicketCount values lower it, so rows with counts 0, 30 and
	/// 100 leave it at 30; with no positive count it stays 10000.
	/// </summary>
	int m_minTicket = 10000;
	/// <summary>
	/// Starts at 1 and is only raised, so MaxBonus and BestPrize never use a multiplier below 1.
	/// </summary>
	int m_maxBonus = 1;

	/// <summary>
	/// Per ticket type, the largest kept multiplier (at least 1) and the largest BasePrize;
	/// GetBestPrize multiplies the two.
	/// </summary>
	Dictionary<CommonDefine.SlotMachineTicketType, int> m_dictMaxBonus = new Dictionary<CommonDefine.SlotMachineTicketType, int>();
	Dictionary<CommonDefine.SlotMachineTicketType, int> m_dictMaxPrize = new Dictionary<CommonDefine.SlotMachineTicketType, int>();

	class BonusInfo
	{
		public int ticketCount;
		/// <summary>
		/// Holds only the multipliers whose win ratio is positive, in column order; a multiplier's
		/// index here is the grade GetGrade returns.
		/// </summary>
		public List<int> listBonus;
	}

	class IconInfo
	{
		public int icon1;
		public int icon2;
		public int icon3;
		public CommonDefine.SlotMachineTicketType ticketType;
		public int prize;
	}

	static SlotMachineInfoManager s_instance = null;
	public SlotMachineInfoManager()
	{
	}

	public static SlotMachineInfoManager Instance
	{
		get
		{
			if(s_instance == null)
			{
				s_instance = new SlotMachineInfoManager();
			}
			return s_instance;
		}
	}

	/// <summary>
	/// Each loader clears its own lookup dictionary before refilling it, while the max and min
	/// fields are only compared against their current values.
	/// </summary>
	public void Load()
	{
		LoadIcon();
		LoadBonus();
	}

	void LoadIcon()
	{
		m_dictIconInfo.Clear();

		byte[] byteData = ResourceManager.Instance.GetCacheData(slotinfo_filename);
		byte[] decryptData = Galnevex_Xts.Decrypt(byteData);
		string dataString = Utility.ToString(decryptData);
		TinyXmlReader xml = new TinyXmlReader(dataString);

		// Every opening Node tag starts one row, and the inner Read("Node") loop picks its fields
		// by tag name; fields the row lacks stay 0.
		while(xml.Read())
		{
			if(xml.tagName == "Node" && xml.isOpeningTag)
			{
				int id = 0;
				IconInfo newInfo = new IconInfo();

				while(xml.Read("Node"))
				{
					if(xml.tagName == "ID" && xml.isOpeningTag)
					{
						id = System.Convert.ToInt32(xml.content);
					}
					if(xml.tagName == "TicketType" && xml.isOpeningTag)
					{
						newInfo.ticketType = (CommonDefine.SlotMachineTicketType)System.Convert.ToInt32(xml.content);
					}
					if(xml.tagName == "Combination1" && xml.isOpeningTag)
					{
						newInfo.icon1 = System.Convert.ToInt32(xml.content);
					}
					if(xml.tagName == "Combination2" && xml.isOpeningTag)
					{
						newInfo.icon2 = System.Convert.ToInt32(xml.content);
					}
					if(xml.tagName == "Combination3" && xml.isOpeningTag)
					{
						newInfo.icon3 = System.Convert.ToInt32(xml.content);
					}
					if(xml.tagName == "BasePrize" && xml.isOpeningTag)
					{
						newInfo.prize = System.Convert.ToInt32(xml.content);
						m_maxPrize = Mathf.Max(m_maxPrize, newInfo.prize);
					}
				}

				// The first row of a ticket type seeds its entry, and later rows keep the larger
				// prize: prizes 50, 200 and 100 for one type leave 200.
				if(!m_dictMaxPrize.ContainsKey(newInfo.ticketType))
				{
					m_dictMaxPrize.Add(newInfo.ticketType, newInfo.prize);
				}
				else
				{
					m_dictMaxPrize[newInfo.ticketType] = Mathf.Max(newInfo.prize, m_dictMaxPrize[newInfo.ticketType]);
				}

				// Dictionary.Add throws on a repeated key, so each ID must appear once in the
				// table.
				m_dictIconInfo.Add(id, newInfo);
			}
		}
	}

	void LoadBonus()
	{
		m_dictBonusList.Clear();

		byte[] byteData = ResourceManager.Instance.GetCacheData(slotbonusinfo_filename);
		byte[] decryptData = Galnevex_Xts.Decrypt(byteData);
		string dataString = Utility.ToString(decryptData);
		TinyXmlReader xml = new TinyXmlReader(dataString);

		while(xml.Read())
		{
			if(xml.tagName == "Node" && xml.isOpeningTag)
			{
				BonusInfo newInfo = new BonusInfo();
				// Free is used when the row has no TicketType tag.
				CommonDefine.SlotMachineTicketType ticketType = CommonDefine.SlotMachineTicketType.Free;
				newInfo.listBonus = new List<int>();
				// Up to ten Multiple/WinRatio column pairs, with Multiple1 stored at index 0.
				int[] bonus = new int[10];
				int[] ratio = new int[10];
				while(xml.Read("Node"))
				{
					if(xml.tagName == "TicketType" && xml.isOpeningTag)
					{
						ticketType = (CommonDefine.SlotMachineTicketType)System.Convert.ToInt32(xml.content);
					}
					if(xml.tagName == "TicketCount" && xml.isOpeningTag)
					{
						newInfo.ticketCount = System.Convert.ToInt32(xml.content);
						if(newInfo.ticketCount > 0)
						{
							m_minTicket = Mathf.Min(newInfo.ticketCount, m_minTicket);
						}
					}
					// Each child tag is tested against all ten column names; a column number above
					// 10 is ignored.
					for(int i=1; i<=10; i++)
					{
						if(xml.tagName == "Multiple" + i && xml.isOpeningTag)
						{
							bonus[i-1] = System.Convert.ToInt32(xml.content);
						}
						if(xml.tagName == "WinRatio" + i && xml.isOpeningTag)
						{
							ratio[i-1] = System.Convert.ToInt32(xml.content);
						}
					}
				}
				// Example: Multiple1=1 WinRatio1=60, Multiple2=3 WinRatio2=0, Multiple3=5
				// WinRatio3=40 gives listBonus {1, 5}; missing columns have ratio 0 and are
				// dropped.
				for(int i=0; i<10; i++)
				{
					if(ratio[i] > 0)
					{
						newInfo.listBonus.Add(bonus[i]);
					}
				}
				m_maxBonus = Mathf.Max(m_maxBonus, Mathf.Max(newInfo.listBonus.ToArray()));

				m_dictMaxBonus[ticketType] = Mathf.Max(1, Mathf.Max(newInfo.listBonus.ToArray()));

				// Add throws on a repeated ticket type, so the table must have one row per type.
				m_dictBonusList.Add(ticketType, newInfo);
			}
		}
	}

	/// <summary>
	/// 티켓수와 보너스로 등급을 얻어온다.
	/// </summary>
	public int GetGrade(int ticketCount, int bonus)
	{
		// The grade is the index of bonus in the row whose ticket count matches: with listBonus
		// {1, 5}, bonus 5 gives grade 1. An unknown ticket count or an unlisted bonus gives 0, the
		// same as the first multiplier.
		BonusInfo info = GetBonusInfoFromTicketCount(ticketCount);
		if(info == null)
		{
			return 0;
		}

		int count = info.listBonus.Count;
		for(int i=0; i<count; i++)
		{
			if(info.listBonus[i] == bonus)
			{
				return i;
			}
		}

		return 0;
	}

	/// <summary>
	/// MegaWin is tested first, so a grade at or above both ShardConfigInfo thresholds counts as
	/// MegaWin; below the BigWin threshold it is Normal.
	/// </summary>
	public CommonDefine.SlotMachineResultType GetResultType(int grade)
	{
		if(grade >= ShardConfigInfo.Instance.SlotMachineGradeMegaWin)
		{
			return CommonDefine.SlotMachineResultType.MegaWin;
		}
		else if(grade >= ShardConfigInfo.Instance.SlotMachineGradeBigWin)
		{
			return CommonDefine.SlotMachineResultType.BigWin;
		}
		return CommonDefine.SlotMachineResultType.Normal;
	}

	public CommonDefine.SlotMachineResultType GetResultType(int ticketCount, int bonus)
	{
		int grade = GetGrade(ticketCount, bonus);

		return GetResultType(grade);
	}

	/// <summary>
	/// Falls back to the single multiplier 1 when no row has this ticket count; otherwise it
	/// returns a new array.
	/// </summary>
	public int[] GetBonusList(int ticketCount)
	{
		BonusInfo info = GetBonusInfoFromTicketCount(ticketCount);
		if(info == null)
		{
			return new []{1};
		}
		return info.listBonus.ToArray();
	}

	/// <summary>
	/// Invalid for an icon ID that is not in the table.
	/// </summary>
	public CommonDefine.SlotMachineTicketType GetIconTicketType(int id)
	{
		IconInfo info = null;
		if(m_dictIconInfo.TryGetValue(id, out info))
		{
			return info.ticketType;
		}

		return CommonDefine.SlotMachineTicketType.Invalid;
	}

	/// <summary>
	/// All three outputs stay 0 when the ID is unknown.
	/// </summary>
	public void GetIconInfo(int id, out int icon1, out int icon2, out int icon3)
	{
		icon1 = 0;
		icon2 = 0;
		icon3 = 0;

		IconInfo info = null;
		if(m_dictIconInfo.TryGetValue(id, out info))
		{
			icon1 = info.icon1;
			icon2 = info.icon2;
			icon3 = info.icon3;
		}
	}

	public int GetPrize(int id)
	{
		IconInfo info = null;
		if(m_dictIconInfo.TryGetValue(id, out info))
		{
			return info.prize;
		}

		return 0;
	}

	/// <summary>
	/// Matches on ticket count, not type, and returns the first hit in the dictionary's
	/// enumeration, so two types sharing a count are not told apart.
	/// </summary>
	BonusInfo GetBonusInfoFromTicketCount(int ticketCount)
	{
		foreach(BonusInfo info in m_dictBonusList.Values)
		{
			if(info.ticketCount == ticketCount)
			{
				return info;
			}
		}

		return null;
	}

	/// <summary>
	/// 0 for a ticket type with no bonus row.
	/// </summary>
	public int GetTicketCount(CommonDefine.SlotMachineTicketType ticketType)
	{
		BonusInfo info = null;
		if(m_dictBonusList.TryGetValue(ticketType, out info))
		{
			return info.ticketCount;
		}

		return 0;
	}

	/// <summary>
	/// Builds a new array in the dictionary's key order on every read.
	/// </summary>
	public int[] IconIds
	{
		get
		{
			int[] ids = new int[m_dictIconInfo.Keys.Count];
			m_dictIconInfo.Keys.CopyTo(ids, 0);
			return ids;
		}
	}

	/// <summary>
	/// Only stored here for callers to read back through LastTotalWinning; LastResultType works the
	/// same way.
	/// </summary>
	public void SetLastTotalWinning(int totalWinning)
	{
		m_lastTotalWinning = totalWinning;
	}

	public void SetLastSlotMachineResultType(CommonDefine.SlotMachineResultType type)
	{
		m_lastResultType = type;
	}

	/// <summary>
	/// 0 for a ticket type with no bonus row, otherwise at least 1.
	/// </summary>
	public int GetMaxBonus(CommonDefine.SlotMachineTicketType ticketType)
	{
		int bonus = 0;
		m_dictMaxBonus.TryGetValue(ticketType, out bonus);

		return bonus;
	}

	public int GetMaxPrize(CommonDefine.SlotMachineTicketType ticketType)
	{
		int prize = 0;
		m_dictMaxPrize.TryGetValue(ticketType, out prize);

		return prize;
	}

	/// <summary>
	/// Largest multiplier times largest prize of that type, e.g. 5 × 200 = 1000; it is 0 when
	/// either table lacks the type.
	/// </summary>
	public int GetBestPrize(CommonDefine.SlotMachineTicketType ticketType)
	{
		return GetMaxBonus(ticketType) * GetMaxPrize(ticketType);
	}
	
	string SlotInfoFilePath
	{
		get { return Path.Combine(Application.temporaryCachePath, slotinfo_filename); }
	}

	string SlotBonusInfoFilePath 
	{
		get { return Path.Combine(Application.temporaryCachePath, slotbonusinfo_filename); }
	}
	
	public int MinTicket
	{
		get { return m_minTicket; }
	}
	public int MaxBonus
	{
		get { return m_maxBonus; }
	}

	public int MaxPrize
	{
		get { return m_maxPrize; }
	}

	/// <summary>
	/// The largest prize and the largest multiplier may come from different ticket types.
	/// </summary>
	public int BestPrize
	{
		get { return m_maxPrize * m_maxBonus; }
	}

	public int LastTotalWinning
	{
		get { return m_lastTotalWinning; }
	}

	public CommonDefine.SlotMachineResultType LastResultType
	{
		get { return m_lastResultType; }
	}
}
