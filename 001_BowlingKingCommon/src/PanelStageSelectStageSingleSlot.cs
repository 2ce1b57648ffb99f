/*
 * Runs one single-play stage card in the stage list, showing the stage's name, artwork and rules,
 * the player's rank, the top reward and the next play's entry fee, with a flip to a reward-info
 * side. Update polls the stage user count, the play count and the reward set, and redraws only the
 * part whose value changed. A select click first flips back out of info mode, and otherwise passes
 * the hot deal, grade range and balance checks in that order before calling m_onSelectStage.
 */
using UnityEngine;
using System;

public class PanelStageSelectStageSingleSlot : PanelStageSelectStageSlotBase
{
	private const int minUserCount = 50;
	private const int maxUserCount = 500;

	public UITexture		texEmblem;
	public UITexture		texTitle;
	public UILabel			labelStageName;

	public UILabel			labelMyRank;

	public GameObject		spriteRewardChip;
	public GameObject		spriteRewardCash;
	public GameObject		spriteRewardTicket;
	public GameObject		spriteRewardItem;
	public UILabel			labelRewardAmount;
	
	public GameObject		spriteChip;
	public GameObject		spriteCash;
	public UILabel			labelEnterChip;
	public UILabel			labelOnlinePlayer;
	public UILabel			labelRules;

	public GameObject 		btnSelectStage;

	public GameObject		btnInfoMore;
	public GameObject		btnBackInfo;

	public PanelStageSelectStageSingleSlotInfo		panelStageSelectSingleStageSlotInfo;

	public Animation 	infoAnimation;
	public string 		infoAnimationIn;
	public string 		infoAnimationOut;

	public GameObject	infoObject;
	public GameObject	noInfoObject;
	public GameObject	trickShotObject;
	public GameObject	questionBoxObject;

	public AudioClip	cannotJoinAudioClip;

	/// <summary>
	/// Starts at -1 so that any non-negative stage count draws the label on the first Update.
	/// </summary>
	private int 		m_userCount = -1;
	/// <summary>
	/// Play count behind the shown fee; UpdateEntryChip sets it, and the -1 from OnPlay forces a
	/// redraw on the next Update.
	/// </summary>
	private int			m_stagePlayCnt;
	private bool		m_isInfoMode;
	
	/// <summary>
	/// Reward set last seen; a change makes the info panel redraw.
	/// </summary>
	private int			m_lastRewardFreeSet = -1;
	
	// Use this for initialization
	protected override void OnPlay()
	{
		// Handlers are added with +=, so each OnPlay call adds one more subscription per button.
		UIEventListener.Get(btnSelectStage).onClick += OnClickFunction;
		UIEventListener.Get(btnInfoMore).onClick	+= OnClickFunction;
		UIEventListener.Get(btnBackInfo).onClick 	+= OnClickFunction;

		labelStageName.text = m_stageInfo.name;

		UpdateReward();
		
		Texture texEmblem = DownloadAssetManager.Instance.GetAsset<Texture>(m_stageInfo.assetID, "emblem");
		this.texEmblem.mainTexture = texEmblem;
		
		Texture texTitle = DownloadAssetManager.Instance.GetAsset<Texture>(m_stageInfo.assetID, "bar");
		this.texTitle.mainTexture = texTitle;
		
		labelRules.text = Localization.instance.Get("StageSelect_SingleRules", m_stageInfo.maxFrame);

		trickShotObject.SetActive(m_stageInfo.isTrickShot);
		questionBoxObject.SetActive(m_stageInfo.isQuestionBox);
		
		panelStageSelectSingleStageSlotInfo.Play();

		m_lastRewardFreeSet = RankManager.Instance.CurrentSingleRankRewardFreeSet();
		
		m_stagePlayCnt = -1;
	}
	
	void Update()
	{
		if(m_stageInfo != null)
		{
			if(m_stageInfo.userCount != m_userCount)
			{
				m_userCount = m_stageInfo.userCount;
				
				int virtualUserCount = m_userCount;
				// Counts below 500 are replaced by a random 50 to 499 each time the real count
				// changes; 500 or more is shown as is.
				if(m_userCount < maxUserCount)
				{
					virtualUserCount = UnityEngine.Random.Range(minUserCount, maxUserCount);
				}
				
				labelOnlinePlayer.text = Localization.instance.Get("StageSelect_PlayerOnline", virtualUserCount);
			}
		}
		
		// The hidden side is turned off only after the flip animation ends, so both sides stay
		// visible mid-flip.
		if(infoAnimation.isPlaying == false)
		{
			if(m_isInfoMode == true && noInfoObject.activeSelf == true)
			{
				noInfoObject.SetActive(false);
			}
			
			if(m_isInfoMode == false && infoObject.activeSelf == true)
			{
				infoObject.SetActive(false);
			}
		}
		
		// The play count changes after a game, so polling it keeps the reward and fee in step.
		if(m_stageInfo != null && m_stagePlayCnt != StageManager.Instance.GetStagePlayCnt(m_stageInfo.id))
		{
			UpdateReward();
			UpdateEntryChip();
		}
		

		int rewardFreeSet = RankManager.Instance.CurrentSingleRankRewardFreeSet();
		if(rewardFreeSet != m_lastRewardFreeSet)
		{
			m_lastRewardFreeSet = rewardFreeSet;
			panelStageSelectSingleStageSlotInfo.Play();
		}

	}

	/// <summary>
	/// A missing ranking or ranking 0 shows a dash; any other ranking shows as plain digits.
	/// </summary>
	private void	UpdateReward()
	{
		BKNetworkFrameworkCS.CRankingInfo myRankingInfo = RankManager.Instance.MyInfo(BKNetworkFrameworkCS.RankingType.Single);
		string myRank = string.Empty;
		
		if(myRankingInfo == null)
		{
			myRank = "-";
		}
		else
		{
			if(myRankingInfo.Ranking == 0)
			{
				myRank = "-";
			}
			else
			{
				myRank = myRankingInfo.Ranking.ToString();
			}
		}
		
		labelMyRank.text = Localization.instance.Get("StageSelect_SingleMyRank", myRank);
		
		// Reads element 0, so the top reward list must not be empty.
		RankingRewardInfo rankingReward = RankManager.Instance.TopRewardInfos(BKNetworkFrameworkCS.RankingType.Single)[0];
		
		spriteRewardChip.SetActive(rankingReward.rewardType == BKNetworkFrameworkCS.RewardType.Chip);
		spriteRewardCash.SetActive(rankingReward.rewardType == BKNetworkFrameworkCS.RewardType.Cash);
		spriteRewardTicket.SetActive(rankingReward.rewardType == BKNetworkFrameworkCS.RewardType.Ticket);
		spriteRewardItem.SetActive(rankingReward.rewardType == BKNetworkFrameworkCS.RewardType.Item);
		labelRewardAmount.text = Localization.instance.Get("Number", rankingReward.rewardValue);
	}

	private void UpdateEntryChip()
	{
		// Fee for the next play, e.g. after 2 plays the 3rd play's fee.
		m_stagePlayCnt = StageManager.Instance.GetStagePlayCnt(m_stageInfo.id);
		EntryFeeInfo entryFee = StageInfoManager.Instance.GetSingleStageEntryFee(m_stageInfo.id,m_stagePlayCnt + 1);
		
		spriteChip.SetActive(entryFee.costType == CommonDefine.CostType.Chip);
		spriteCash.SetActive(entryFee.costType == CommonDefine.CostType.Cash);
		labelEnterChip.text = Localization.instance.Get("SingleStageSelect_EnterChip", entryFee.costValue);
	}

	void	PlayInfo()
	{
		infoAnimation.Play(infoAnimationIn);
		// Both sides are made active for the animation; Update later hides whichever side is out
		// of view.
		noInfoObject.SetActive(true);
		infoObject.SetActive(true);

		m_isInfoMode = true;
	}

	void	BackInfo()
	{
		infoAnimation.Play(infoAnimationOut);
		noInfoObject.SetActive(true);
		infoObject.SetActive(true);

		m_isInfoMode = false;
	}

	void 	ClickSelectStage()
	{
		// In info mode a click only flips back; otherwise a non-zero hot-deal result stops
		// selection before the grade and fee checks.
		if (m_isInfoMode)
		{
			BackInfo();
		}
		else if (HotDealManager.Instance.PlayStageSelect(m_stageInfo.id) == 0)
        {
			if(m_stageInfo.IsInGrade(AccountManager.Instance.CurrentUserGrade) == false)
			{
				// Above the stage's max grade opens the grade error, and below its min grade opens
				// the chips-needed popup with that min grade.
				if(AccountManager.Instance.CurrentUserGrade > m_stageInfo.maxGrade)
				{
					PopupUI.Instance.OpenStageGradeErrorPopup(m_stageInfo.id);
				}
				else
				{
					PopupUI.Instance.OpenChipsNeeded(m_stageInfo.minGrade);
				}
				AudioManager.Instance.PlayAudioClip(cannotJoinAudioClip);
			}
			else if(IsPlayPossible() == false)
			{
				EntryFeeInfo entryFee = StageInfoManager.Instance.GetSingleStageEntryFee(m_stageInfo.id, m_stagePlayCnt + 1);
				if(entryFee.costType == CommonDefine.CostType.Cash)
				{
					ShopUI.Instance.OpenCashShop();
				}
				else if(entryFee.costType == CommonDefine.CostType.Chip)
				{
					ShopUI.Instance.OpenChipShop();
				}
				
				AudioManager.Instance.PlayAudioClip(cannotJoinAudioClip);
			}
			else
			{
				// If no callback is set, passing every check selects nothing.
				if (m_onSelectStage != null)
	            	m_onSelectStage(m_stageInfo);
			}
        }
	}

	bool IsPlayPossible()
	{
		// Uses the cached m_stagePlayCnt, which is -1 before the first Update after OnPlay, giving
		// the fee for play 0.
		EntryFeeInfo entryFee = StageInfoManager.Instance.GetSingleStageEntryFee(m_stageInfo.id, m_stagePlayCnt + 1);
		if (entryFee.costType == CommonDefine.CostType.Cash)
		{
			return AccountManager.Instance.Cash >= entryFee.costValue;
		}
		return AccountManager.Instance.Chip >= entryFee.costValue;
	}

	//=====================================================
	// 버튼 핸들러
	//=====================================================
	void OnClickFunction(GameObject go)
	{
		if (go == btnSelectStage)
		{
			ClickSelectStage();
		}
		else if(go == btnInfoMore)
		{
			PlayInfo();
		}
		else if(go == btnBackInfo)
		{
			BackInfo();
		}
	}
	protected override void OnChangeMode()
	{
		// A mode change recomputes the entry fee label.
		UpdateEntryChip();
	}

	protected override void SetCurrentStageSlot(bool curr_stage)
	{
		// Slots that are not current get their select collider disabled so they ignore clicks; a
		// missing collider is skipped.
		BoxCollider _collider = btnSelectStage.GetComponent<BoxCollider>();
		if (_collider != null)
		{
			_collider.enabled = curr_stage;
		}
	}
}
