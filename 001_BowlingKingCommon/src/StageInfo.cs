/*
 * Holds one stage's design data and answers entry checks on it. Fields are set by one of two
 * constructors, either from the values of a table row or by copying another StageInfo. The class
 * itself later changes only userCount, through SetUserCount. Display names are looked up in
 * DesignDataLocalization from the stored key on every read.
 */
using UnityEngine;
using BraveRix;

public class StageInfo
{
	const string pinPath = "Pin/pin";

	public int id;
	string strNameKey;
	public CommonDefine.StageType stageType;
    public BKNetworkFrameworkCS.RankingStageType rankingStageType;
	public string assetID;
	public string stageAssetID;

	public long entryChip;
	public long winChip;
	/// <summary>
	/// StageInfoManager passes the share left after the RentalFee percent, so a fee of 10 gives
	/// 0.9.
	/// </summary>
	public float winChipPercent;
	public int userCount;
	public CommonDefine.UserGrade minGrade;
	public CommonDefine.UserGrade maxGrade;
	public int maxFrame;
	public int timeLimit;
	public int viewOrder;
	public bool isTrickShot;
	public bool isQuestionBox;
	public bool canPlayViaVideo;
	public int reqLevel;
	public bool isAllowFriendBattle = true;

	/// <summary>
	/// Copies every field except userCount, which therefore starts at 0 in the copy.
	/// </summary>
	public StageInfo(StageInfo info)
	{
		id = info.id;
		strNameKey = info.strNameKey;
		stageType = info.stageType;
        rankingStageType = info.rankingStageType;
		assetID = info.assetID;
		stageAssetID = info.stageAssetID;
		maxFrame = info.maxFrame;
		entryChip = info.entryChip;
		winChip = info.winChip;
		minGrade = info.minGrade;
		maxGrade = info.maxGrade;
		viewOrder = info.viewOrder;
		winChipPercent = info.winChipPercent;
		isTrickShot = info.isTrickShot;
		isQuestionBox = info.isQuestionBox;
		canPlayViaVideo = info.canPlayViaVideo;
		reqLevel = info.reqLevel;
		isAllowFriendBattle = info.isAllowFriendBattle;
		timeLimit = info.timeLimit;
	}

    public StageInfo(int _id, string _name, CommonDefine.StageType _stageType, BKNetworkFrameworkCS.RankingStageType _rankingStageType, string _assetID, string _stageAssetID, long _entryChip, long _winChip, float _winChipPercent, int _maxFrame, CommonDefine.UserGrade _minGrade, CommonDefine.UserGrade _maxGrade, int _viewOrder, bool _isTrickShot, bool _isQuestionBox, bool _canPlayViaVideo, int _reqLevel, bool _isAllowFriendBattle, int _timeLimit)
	{
		id = _id;
		strNameKey = _name;
		stageType = _stageType;
        rankingStageType = _rankingStageType;
		assetID = _assetID;
		stageAssetID = _stageAssetID;
		maxFrame = _maxFrame;
		entryChip = _entryChip;
		winChip = _winChip;
		minGrade = _minGrade;
		maxGrade = _maxGrade;
		viewOrder = _viewOrder;
		winChipPercent = _winChipPercent;
		isTrickShot = _isTrickShot;
		isQuestionBox = _isQuestionBox;
		canPlayViaVideo = _canPlayViaVideo;
		reqLevel = _reqLevel;
		isAllowFriendBattle = _isAllowFriendBattle;
		timeLimit = _timeLimit;
	}

	public string name
	{
		get
		{
			return DesignDataLocalization.Instance.Get(strNameKey);
		}
	}

	public string EnglishName
	{
		get
		{
			return DesignDataLocalization.Instance.GetEnglish(strNameKey);
		}
	}

	public string NameKey
	{
		get
		{
			return strNameKey;
		}
	}

	public bool IsPlayPossibleChip(long haveChip)
	{
		return entryChip <= haveChip;
	}

	/// <summary>
	/// Both limits are inclusive: level 5 against reqLevel 5, holding exactly entryChip chips,
	/// passes.
	/// </summary>
	public bool IsPlayPossible(long haveChip, int level)
	{
		return level >= reqLevel && IsPlayPossibleChip(haveChip);
	}

	/// <summary>
	/// An inclusive range that relies on the numeric order of the UserGrade values.
	/// </summary>
	public bool IsInGrade(CommonDefine.UserGrade grade)
	{
		return minGrade <= grade && grade <= maxGrade;
	}

	public void SetUserCount(int _userCount)
	{
		userCount = _userCount;
	}

	/// <summary>
	/// Counts 30 points a frame, the most a bowling frame can score, so 10 frames give 300; the
	/// product is computed as int and then widened to long.
	/// </summary>
	public long GetMaxScore()
	{
		return maxFrame * 30;
	}
}
