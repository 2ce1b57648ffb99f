/*
 * Shows the last game's score and, as "stored / daily", the stage score kept for the single
 * ranking beside the ranking entry's score, which is 0 when there is no entry.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelSingleResultTotalScore : MonoBehaviour
{
	public UILabel labelScore;
	public UILabel labelDailyScore;
	public GameObject newrecordObject;

	public void Play()
	{
		StageInfo stageInfo = StageManager.Instance.CurrentStageInfo;
		CRankingInfo rankingInfo = RankManager.Instance.MyInfo(RankingType.Single,2);
		long oldScore = RankManager.Instance.GetSingleStageScore(rankingInfo,stageInfo.rankingStageType);
		long dailyScore = 0;
		if(rankingInfo != null)
		{
			dailyScore = rankingInfo.Score;
		}
		labelScore.text = BowlingGameSystem.Instance.LastMyScore.ToString();
		labelDailyScore.text = string.Format("{0} / {1}",oldScore,dailyScore);
		
		// The new-record marker shows when the last score equals or beats the stored stage score.
		newrecordObject.SetActive(oldScore <= BowlingGameSystem.Instance.LastMyScore);
	}
}
