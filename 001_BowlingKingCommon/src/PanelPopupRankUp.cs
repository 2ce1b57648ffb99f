/*
 * Shows a grade promotion popup: the old and new grade with their badges, the recommended stage
 * for the new grade, a promotion sound followed by a grade sound, and Facebook and Twitter share
 * buttons with reward balloons. SetChangeGrade has to run before the popup opens, because OnIn
 * reads the grades it stores. A share click either posts or starts a login. A successful post
 * notifies the server through BKNetwork and closes the popup. Twitter results arrive through
 * static TwitterManager events, so handlers are added and removed around each request and between
 * OnIn and OnOut.
 */
using UnityEngine;
using Prime31;
using System.Collections;
using System.Collections.Generic;

public class PanelPopupRankUp : UIPopupPanel
{
	public UILabel labelHead; // 승급 헤드 문구
	public UILabel labelInfo; // 승급 문구
	public UILabel labelCurrentGrade; // 현재 등급
	public UISprite spriteCurrentGrade; // 승급후 등급 뱃지
	public UILabel labelLastGrade; // 이전 등급
	public UISprite spriteLastGrade; // 승급전 등급 뱃지
	public UILabel labelRecommendStage; // 추천 스테이지 문구
	public GameObject btnFBShare; // 페이스북 공유 버튼
	public GameObject goFBShareBalloon; // 페이스북 공유 보상 있을때 뜨는 말풍선 오브젝트
	public GameObject spriteFBShareCash;
	public GameObject spriteFBShareChip;
	public GameObject spriteFBShareTicket;
	public UILabel labelFBShareReward; // 페이스북 공유 보상 설정
	public GameObject btnTWShare; // 트위터 공유 버튼
	public GameObject goTWShareBalloon; // 트위터 공유 보상 있을때 뜨는 말풍선 오브젝트
	public GameObject spriteTWShareCash;
	public GameObject spriteTWShareChip;
	public GameObject spriteTWShareTicket;
	public UILabel labelTWShareReward; // 트위터 공유 보상 설정
	public AudioClip rankUpAudioClip; // 승급시 효과음
	public AudioClip[] rankAudipClip; // 등급에 따른 효과음

	/// <summary>
	/// Both stay at grade 0 until SetChangeGrade runs; OnIn uses them for labels and badges, and
	/// uses the new grade as an index into rankAudipClip.
	/// </summary>
	private CommonDefine.UserGrade m_lastGrade = 0; // 승급전 등급
	private CommonDefine.UserGrade m_currentGrade = 0; // 승급후 등급
	/// <summary>
	/// The last periodic Twitter reward drawn on the balloon; UpdateTwitterShare compares its
	/// rewardOrder to skip redrawing on every frame.
	/// </summary>
	private AccountPeriodicRewardInfo m_prevTwShareRewardInfo;

	// 오디오 클립이 종료되면 다음 클립을 플레이
	// 1: 승급 오디오, 2: 랭크 오디오 
	private Queue<AudioClip> m_qAudioClip = new Queue<AudioClip>();

	/// <summary>
	/// When already logged in it posts right away; otherwise it only starts a login, and the user
	/// must click again to post.
	/// </summary>
	void OnClickFunction(GameObject go)
	{
		if( go == btnFBShare ) 
		{
			if (AccountManager.Instance.IsFacebookLogin)
			{
				FacebookManager.Instance.Feed(Localization.instance.Get("SNSFeed_LinkURL"), Localization.instance.Get("SNSFeed_LinkName_RankUp"),
					Localization.instance.Get("SNSFeed_Description_RankUp", AccountInfoManager.Instance.GetGradeName(AccountManager.Instance.CurrentUserGrade)),
					Localization.instance.Get("SNSFeed_PictureUrl_RankUp"), AccountManager.Instance.FacebookID, OnFacebookFeedComplete);
			}
			else
			{
				// On a successful login, OnFacebookLoginComplete opens the Facebook friend invite
				// popup rather than posting.
				FacebookManager.Instance.Login(OnFacebookLoginComplete);
			}
		}
		else if( go == btnTWShare )
		{
			if (TwitterAndroid.isLoggedIn())
			{
				// Subscribed per click and removed again on success or failure; a second click
				// before a reply does not subscribe twice.
				TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
				TwitterManager.requestDidFinishEvent += OnTwitterRequestSucceeded;
				string postText = Localization.instance.Get("SNSFeed_Description_RankUp", AccountInfoManager.Instance.GetGradeName(AccountManager.Instance.CurrentUserGrade));

				postText += Localization.instance.Get("TwitterPost_Suffix");
				TwitterAndroid.postStatusUpdate(postText);
			}
			else
			{
				// Removed again in OnTwitterLoginSucceeded or OnTwitterLoginFailed; the failure
				// handler is subscribed only while the popup is in.
				TwitterManager.loginSucceededEvent += OnTwitterLoginSucceeded;
				TwitterAndroid.showLoginDialog();
			}
		}
	}

	void OnFacebookLoginComplete(bool success)
	{
		if (success)
			PopupUI.Instance.OpenInviteFriendFacebook(); 
	}
	
	void OnFacebookFeedComplete(bool success)
	{
		if (success)
		{
			BKNetwork.Instance.NotifyFacebookFeedMsg();
			Out();
		}
	}

	void OnTwitterLoginSucceeded(string username)
	{
		TwitterManager.loginSucceededEvent -= OnTwitterLoginSucceeded;

		// The server is told about the login only while the TwitterLogin reward can still be
		// claimed.
		if (AccountRewardManager.Instance.IsRewardPossible(CommonDefine.RewardType.TwitterLogin))
		{

			BKNetwork.Instance.NotifyTwitterLogin();
		}
	}
	void OnTwitterLoginFailed(string error)
	{
		TwitterManager.loginSucceededEvent -= OnTwitterLoginSucceeded;
	}
	void OnTwitterRequestSucceeded(object results)
	{
		TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
		// The feed reward is reported only while a periodic TwitterFeed reward is active; the
		// popup closes either way.
		AccountPeriodicRewardInfo info = AccountRewardManager.Instance.GetCurrentPeriodicRewardInfo(CommonDefine.PeriodicRewardType.TwitterFeed);
		if (info != null)
		{
			// 트위터는 캠페인 아이디 안 받는다
			BKNetwork.Instance.NotifyTwitterFeedMsg(0);
		}
		Out();
	}
	void OnTwitterRequestFailed(string error)
	{
		TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;  
	}

	/// <summary>
	/// Buttons are wired on every open; assigning onClick replaces the delegate, so reopening does
	/// not stack handlers.
	/// </summary>
	protected override void OnIn(bool isFirstCall)
	{
		UIEventListener.Get(btnFBShare).onClick = OnClickFunction;
		UIEventListener.Get(btnTWShare).onClick = OnClickFunction;

		labelHead.text = Localization.instance.Get("PopupRankUp_Head");
		labelInfo.text = Localization.instance.Get("PopupRankUp_Info");
		labelLastGrade.text = Localization.instance.Get("PopupRankUp_LastGrade", AccountInfoManager.Instance.GetGradeName(m_lastGrade));
		labelCurrentGrade.text = Localization.instance.Get("PopupRankUp_CurrentGrade", AccountInfoManager.Instance.GetGradeName(m_currentGrade));
		spriteLastGrade.spriteName = AccountInfoManager.Instance.GetGradeSpriteName(m_lastGrade);
		spriteCurrentGrade.spriteName = AccountInfoManager.Instance.GetGradeSpriteName(m_currentGrade);

		// 승급과 랭크사운드가 와다다 나는게 보기 싫어서 1개씩 체크해서 플레이
		m_qAudioClip.Clear();
		// The promotion clip starts here and also sits at the head of the queue, so OnUpdate waits
		// for it to end before starting the grade clip.
		AudioManager.Instance.PlayAudioClip(rankUpAudioClip);

		m_qAudioClip.Enqueue(rankUpAudioClip);
		// rankAudipClip needs an entry at each grade's integer value; for example, grade 3 plays
		// rankAudipClip[3].
		m_qAudioClip.Enqueue(rankAudipClip[(int)m_currentGrade]);

		UpdateFacebookShare();

		TwitterManager.loginFailedEvent += OnTwitterLoginFailed;
		TwitterManager.requestDidFailEvent += OnTwitterRequestFailed;

		btnTWShare.SetActive(true);
		UpdateTwitterShare();
	}

	protected override void OnOut()
	{
		TwitterManager.loginFailedEvent -= OnTwitterLoginFailed;
		TwitterManager.requestDidFailEvent -= OnTwitterRequestFailed;
	}

	protected override void OnUpdate()
	{
		UpdateTwitterShare();

		// Out 처리 하지 않는다.
		if (m_qAudioClip.Count == 0)
			return;

		// 큐에 있는 오디오 순서대로 플레이,
		if (AudioManager.Instance.IsPlaying(m_qAudioClip.Peek()) == false)
		{
			// Trace: the queue holds [promotion, grade]; when promotion stops it is dequeued and
			// the grade clip starts; when that stops the queue is empty and later frames return
			// early.
			m_qAudioClip.Dequeue();

			if (m_qAudioClip.Count > 0)
			{
				AudioManager.Instance.PlayAudioClip(m_qAudioClip.Peek());
			}
		}
	}

	// 승급시 등급과 승급후 등급을 설정한다.
	public void SetChangeGrade(CommonDefine.UserGrade from, CommonDefine.UserGrade to)
	{
		// OnIn fills the grade labels, but the recommended stage label is set here directly.
		m_lastGrade = from;
		m_currentGrade = to;

		// 승급등급의 추천 스테이지
		int stageId = AccountInfoManager.Instance.GetGradeRecommandStage(to);
		StageInfo info = StageInfoManager.Instance.GetStageInfo(stageId);

		string stage= "";
		// A missing stage info leaves the stage name empty instead of failing.
		if( info != null ) stage= info.name;

		labelRecommendStage.text = Localization.instance.Get("PopupRankUp_Recommend", stage);
	}

	void UpdateFacebookShare()
	{
		AccountRewardInfo info = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookFeedMsg);
		if (info == null)
			goFBShareBalloon.SetActive(false);
		else
		{
			goFBShareBalloon.SetActive(true);
			spriteFBShareCash.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Gold);
			spriteFBShareChip.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Chip);
			spriteFBShareTicket.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Ticket);
			labelFBShareReward.text = Localization.instance.Get("Number", info.rewardCost);
		}
	}

	void UpdateTwitterShare()
	{

		// Runs every frame from OnUpdate, so the reward info is refreshed first and the widgets
		// are redrawn only when the active reward's rewardOrder changes.
		AccountRewardManager.Instance.UpdatePeriodicRewardInfo();
		AccountPeriodicRewardInfo info = AccountRewardManager.Instance.GetCurrentPeriodicRewardInfo(CommonDefine.PeriodicRewardType.TwitterFeed);
		if (info == null)
			goTWShareBalloon.SetActive(false);
		else
		{
			if (m_prevTwShareRewardInfo != null && m_prevTwShareRewardInfo.rewardOrder == info.rewardOrder)
			{
				return;
			}
			m_prevTwShareRewardInfo = info;

			goTWShareBalloon.SetActive(true);
			spriteTWShareCash.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Gold);
			spriteTWShareChip.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Chip);
			spriteTWShareTicket.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Ticket);
			labelTWShareReward.text = Localization.instance.Get("Number", info.rewardCost);
		}
	}
}
