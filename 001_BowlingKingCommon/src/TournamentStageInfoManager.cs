/*
 * Loads the tournament stage table into a list, keeping the order of its Node entries, and serves
 * the stages by ID or as an array. Load must run before any lookup, and it clears the list first,
 * so a second Load replaces the stages instead of appending to them. The cached bytes are
 * decrypted, turned into text and walked with TinyXmlReader. Each opening Node starts a new
 * TournamentStageInfo, and the child tags of that Node fill its fields. SetUserCount writes into
 * the stored objects, so infos that were already handed out see the new count.
 */
using System.Collections.Generic;
using BraveRix;

/// <summary>
/// Tournament stages from the tournament stage table, in file order (StageInfoManager's sibling).
/// </summary>
public class TournamentStageInfoManager
{
	const string stageinfo_filename = "New_RefTournamentStage.xts";

	List<TournamentStageInfo> m_listStageInfos = new List<TournamentStageInfo>();

	static TournamentStageInfoManager s_instance = null;

	public static TournamentStageInfoManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new TournamentStageInfoManager();
			}
			return s_instance;
		}
	}

	public void Load()
	{
		m_listStageInfos.Clear();

		byte[] byteData = ResourceManager.Instance.GetCacheData(stageinfo_filename);
		byte[] decryptData = Galnevex_Xts.Decrypt(byteData);

		TinyXmlReader xml = new TinyXmlReader(Utility.ToString(decryptData));

		while (xml.Read())
		{
			if (xml.tagName == "Node" && xml.isOpeningTag)
			{
				TournamentStageInfo info = new TournamentStageInfo();

				// Reads the child tags of the current Node. Closing tags carry no content, so they
				// are skipped.
				while (xml.Read("Node"))
				{
					if (xml.isOpeningTag == false) continue;

					// Unknown tags are ignored, and a missing tag leaves its field at 0 or an
					// empty string. nUserCount is never read from the table; it only changes
					// through SetUserCount.
					switch (xml.tagName)
					{
						case "ID":					info.nID = System.Convert.ToInt32(xml.content); break;
						case "CodeName":			info.strCodeName = System.Convert.ToString(xml.content); break;
						case "AssetID":				info.strAssetID = System.Convert.ToString(xml.content); break;
						case "FrameCnt":			info.nFrameCnt = System.Convert.ToInt32(xml.content); break;
						case "RoundCnt":			info.nRoundCnt = System.Convert.ToInt32(xml.content); break;
						case "Round1_EntryFee":		info.nRound1_EntryFee = System.Convert.ToInt32(xml.content); break;
						case "Round1_Prize":		info.nRound1_Prize = System.Convert.ToInt32(xml.content); break;
						case "Round2_EntryFee":		info.nRound2_EntryFee = System.Convert.ToInt32(xml.content); break;
						case "Round2_ChampionPrize":	info.nRound2_ChampionPrize = System.Convert.ToInt32(xml.content); break;
						case "Round2_RunnerupPrize":	info.nRound2_RunnerupPrize = System.Convert.ToInt32(xml.content); break;
						case "ReqLevel":			info.nReqLevel = System.Convert.ToInt32(xml.content); break;
						case "ViewOrder":			info.nViewOrder = System.Convert.ToInt32(xml.content); break;
					}
				}

				m_listStageInfos.Add(info);
			}
		}
	}

	public TournamentStageInfo GetStageInfo(int id)
	{
		// Find returns the first match, so among duplicate IDs the earliest Node wins. It returns
		// null when no stage has the ID.
		return m_listStageInfos.Find(info => info.nID == id);
	}

	public TournamentStageInfo[] GetStageInfos()
	{
		return m_listStageInfos.ToArray();
	}

	public void SetUserCount(int id, int count)
	{
		TournamentStageInfo info = GetStageInfo(id);
		// An unknown ID changes nothing.
		if (info != null)
		{
			info.nUserCount = count;
		}
	}
}
