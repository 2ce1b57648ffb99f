/*
 * Loads the trick shot table into a dictionary keyed by ID, which GetTrickShotInfo reads, and Load
 * clears the dictionary first. For each Node it collects the ID, the lane and three
 * comma-separated lists, then builds one TrickShotInfo. Only the lane and the lists are passed to
 * TrickShotInfo; the ID serves as the dictionary key alone.
 */
using System.Collections.Generic;
using BraveRix;

/// <summary>
/// Trick shot layouts from the trick shot table, by ID. Lists are comma-separated rail position
/// and obstacle IDs.
/// </summary>
public class TrickShotInfoManager
{
	const string trickshotinfo_filename = "New_RefTrickShot.xts";

	static TrickShotInfoManager s_instance = null;

	Dictionary<int, TrickShotInfo> m_dictTrickShotInfo = new Dictionary<int, TrickShotInfo>();

	public static TrickShotInfoManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new TrickShotInfoManager();
			}
			return s_instance;
		}
	}

	public void Load()
	{
		m_dictTrickShotInfo.Clear();

		byte[] byteData = ResourceManager.Instance.GetCacheData(trickshotinfo_filename);
		byte[] decryptData = Galnevex_Xts.Decrypt(byteData);

		TinyXmlReader xml = new TinyXmlReader(Utility.ToString(decryptData));

		while (xml.Read())
		{
			if (xml.tagName == "Node" && xml.isOpeningTag)
			{
				// These are reset for every Node, so a missing tag gives 0 or an empty array,
				// never a value left over from the previous Node.
				int id = 0;
				int laneId = 0;
				int[] pinPos = new int[0];
				int[] obstacle = new int[0];
				int[] obstaclePos = new int[0];

				while (xml.Read("Node"))
				{
					if (xml.tagName == "ID" && xml.isOpeningTag)			{ id = System.Convert.ToInt32(xml.content); }
					if (xml.tagName == "LaneID" && xml.isOpeningTag)		{ laneId = System.Convert.ToInt32(xml.content); }
					if (xml.tagName == "PinPos" && xml.isOpeningTag)		{ pinPos = ToIntArray(xml.content); }
					if (xml.tagName == "Obstacle" && xml.isOpeningTag)		{ obstacle = ToIntArray(xml.content); }
					if (xml.tagName == "ObstaclePos" && xml.isOpeningTag)	{ obstaclePos = ToIntArray(xml.content); }
				}

				// The indexer overwrites existing keys, so with a duplicate ID the last Node wins.
				// A Node with no ID tag is stored under 0.
				m_dictTrickShotInfo[id] = new TrickShotInfo(laneId, pinPos, obstacle, obstaclePos);
			}
		}
	}

	static int[] ToIntArray(string content)
	{
		// Empty entries are dropped, so "3,,5" gives [3, 5] and empty content gives an empty
		// array.
		string[] values = System.Convert.ToString(content).Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
		int[] result = new int[values.Length];
		for (int i = 0; i < values.Length; i++)
		{
			result[i] = System.Convert.ToInt32(values[i]);
		}
		return result;
	}

	public TrickShotInfo GetTrickShotInfo(int id)
	{
		TrickShotInfo info = null;
		// TryGetValue leaves info null when the ID is absent, so callers get null rather than an
		// exception.
		m_dictTrickShotInfo.TryGetValue(id, out info);
		return info;
	}
}
