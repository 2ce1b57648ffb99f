using System.Collections.Generic;
using BraveRix;

/// <summary>
/// Score that clears each weekly challenge stage, from the challenge score table.
/// </summary>
public class WeeklyChallengeScore
{
	const string score_filename = "New_RefWeeklyChallengeScore.xts";

	/// <summary>
	/// The offline game is challenge 1 on the five-frame offline stage.
	/// </summary>
	const int offline_challenge_id = 1;

	static WeeklyChallengeScore s_instance = null;

	Dictionary<int, int> m_dicClearScore = new Dictionary<int, int>();

	public static WeeklyChallengeScore Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new WeeklyChallengeScore();
			}
			return s_instance;
		}
	}

	public void Load()
	{
		m_dicClearScore.Clear();

		byte[] byteData = ResourceManager.Instance.GetCacheData(score_filename);
		byte[] decryptData = Galnevex_Xts.Decrypt(byteData);

		TinyXmlReader xml = new TinyXmlReader(Utility.ToString(decryptData));

		while (xml.Read())
		{
			if (xml.tagName == "Node" && xml.isOpeningTag)
			{
				int id = 0;
				int score = 0;

				while (xml.Read("Node"))
				{
					if (xml.tagName == "ID" && xml.isOpeningTag)			{ id = System.Convert.ToInt32(xml.content); }
					if (xml.tagName == "ClearScore" && xml.isOpeningTag)	{ score = System.Convert.ToInt32(xml.content); }
				}

				m_dicClearScore[id] = score;
			}
		}
	}

	/// <summary>
	/// Replaces the table with the built-in offline challenge without reading any file; it clears
	/// at the tutorial challenge's score.
	/// </summary>
	public void LoadOffLine()
	{
		m_dicClearScore.Clear();
		m_dicClearScore.Add(offline_challenge_id, ShardConfigInfo.Instance.TutorialChallengeClearScore);
	}

	/// <summary>
	/// An unknown challenge reads as 0.
	/// </summary>
	public int GetWeeklyChallengeScore(int challengeID)
	{
		int score = 0;
		m_dicClearScore.TryGetValue(challengeID, out score);
		return score;
	}
}
