/*
 * Shows the season start popup with the rewards for the top three places of the Multi ranking,
 * each as one icon plus an amount label, and closes when the OK button is pressed.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelPopupSeasonStarts : UIPopupPanel
{
	public GameObject spriteRewardCash1; // 보상 1위 부터  칩,  볼 , 캐시, 티켓 타입
	public GameObject spriteRewardChips1;
	public GameObject spriteRewardTicket1;
	public UITexture texRewardBall1;

	public GameObject spriteRewardCash2;
	public GameObject spriteRewardChips2;
	public GameObject spriteRewardTicket2;
	public UITexture texRewardBall2;

	public GameObject spriteRewardCash3;
	public GameObject spriteRewardChips3;
	public GameObject spriteRewardTicket3;
	public UITexture texRewardBall3;

	public UILabel labelRewardRank1; // 랭킹 1위 숫자
	public UILabel labelRewardRank2; // 랭킹 2위 숫자
	public UILabel labelRewardRank3; // 랭킹 3위 숫자

	public GameObject btnOk; // 닫기 버튼

	void Awake()
	{
		UIEventListener.Get(btnOk).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall)
	{


		// Indices 0 to 2 are read, so TopRewardInfos must return at least three entries; entry 0
		// fills the first row, 1 the second and 2 the third.
		RankingRewardInfo[] infos = RankManager.Instance.TopRewardInfos(RankingType.Multi);
		UpdateRankReward(infos[0], spriteRewardCash1, spriteRewardChips1, spriteRewardTicket1, texRewardBall1, labelRewardRank1);
		UpdateRankReward(infos[1], spriteRewardCash2, spriteRewardChips2, spriteRewardTicket2, texRewardBall2, labelRewardRank2);
		UpdateRankReward(infos[2], spriteRewardCash3, spriteRewardChips3, spriteRewardTicket3, texRewardBall3, labelRewardRank3);

	}
// 1.닫기 버튼
	void OnClickFunction(GameObject go)
	{
		if (go == btnOk)
		{
			Out();
		}
	}

	/// <summary>
	/// Shared by all three rows: it enables the one icon matching the reward type and writes the
	/// amount into the row's rank label. Ball rewards show a count of 1 and load the ball's icon
	/// texture when its info is found.
	/// </summary>
	void UpdateRankReward(RankingRewardInfo info, GameObject cashObj, GameObject chipObj, GameObject ticketObj, UITexture ballObj, UILabel labelAmount)
	{
		cashObj.SetActive(info.rewardType == RewardType.Cash);
		chipObj.SetActive(info.rewardType == RewardType.Chip);
		ticketObj.SetActive(info.rewardType == RewardType.Ticket);
		ballObj.gameObject.SetActive(info.rewardType == RewardType.Ball);

		switch (info.rewardType)
		{
			case RewardType.Chip:
			case RewardType.Ticket:
			case RewardType.Cash:
				labelAmount.text = Localization.instance.Get("NumberX", info.rewardValue);
				break;

			case RewardType.Ball:
				BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(info.rewardKey);
				if (ballInfo != null)
					ballObj.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>(ballInfo.assetId, "icon");
				labelAmount.text = Localization.instance.Get("NumberX", 1);
				break;
		}
	}
}
