/*
 * Reads the cached position table, decrypts it, parses it as XML node by node, and groups each
 * node's obstacle row under its hurdle ID. Until Load runs, and for any ID the table lacks,
 * GetWeeklyChallengePos returns null.
 */
using System.Collections.Generic;
using BraveRix;

/// <summary>
/// Obstacle sets placed on the rail for each hurdle ID, from the challenge position table.
/// </summary>
public class WeeklyChallengePos
{
	const string pos_filename = "New_RefWeeklyChallengePos.xts";

	static WeeklyChallengePos s_instance = null;

	Dictionary<int, List<WeeklyChallengePosInfo>> m_dicPosInfo = new Dictionary<int, List<WeeklyChallengePosInfo>>();

	public static WeeklyChallengePos Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new WeeklyChallengePos();
			}
			return s_instance;
		}
	}

	public void Load()
	{
		// Clearing first lets Load run again without adding each row a second time.
		m_dicPosInfo.Clear();

		byte[] byteData = ResourceManager.Instance.GetCacheData(pos_filename);
		byte[] decryptData = Galnevex_Xts.Decrypt(byteData);

		TinyXmlReader xml = new TinyXmlReader(Utility.ToString(decryptData));

		while (xml.Read())
		{
			if (xml.tagName == "Node" && xml.isOpeningTag)
			{
				// A node with no ID tag is filed under 0.
				int id = 0;
				WeeklyChallengePosInfo info = new WeeklyChallengePosInfo();

				while (xml.Read("Node"))
				{
					// Tags are matched by name, so their order inside a node does not matter; a
					// non-numeric value throws from Convert.ToInt32.
					if (xml.tagName == "ID" && xml.isOpeningTag)				{ id = System.Convert.ToInt32(xml.content); }
					if (xml.tagName == "PosIndex" && xml.isOpeningTag)			{ info.nPosIndex = System.Convert.ToInt32(xml.content); }
					if (xml.tagName == "ObstaclePresetID" && xml.isOpeningTag)	{ info.nObstaclePresetID = System.Convert.ToInt32(xml.content); }
				}

				// Rows sharing an ID are appended in file order; two nodes with ID 5 give hurdle 5
				// a list of two.
				if (m_dicPosInfo.ContainsKey(id) == false)
				{
					m_dicPosInfo.Add(id, new List<WeeklyChallengePosInfo>());
				}
				m_dicPosInfo[id].Add(info);
			}
		}
	}

	/// <summary>
	/// Null when the hurdle has no obstacles.
	/// </summary>
	public List<WeeklyChallengePosInfo> GetWeeklyChallengePos(int id)
	{
		// The stored list itself is returned, so a caller changing it changes the table until the
		// next Load.
		List<WeeklyChallengePosInfo> list = null;
		m_dicPosInfo.TryGetValue(id, out list);
		return list;
	}
}
