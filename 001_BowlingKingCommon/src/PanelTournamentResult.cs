/*
 * Shows the end-of-match tournament result popup: both players' result cards, the final's prize
 * animation, a round message, the experience gained, and Facebook and Twitter share buttons that
 * may grant a periodic reward. OnIn fills the player cards. In the final it plays the winner
 * animation, and InvokeEndAni, called when that animation ends, reveals the back button, message
 * and share buttons. In other rounds it shows the message and back button at once and, after a
 * win, schedules an automatic return through the delegate given to SetAutoBackBtnClickDelegate.
 * Share completion handlers request the reward only when the reward label was shown.
 */
using System;
using BKNetworkFrameworkCS;
using Prime31;
using UnityEngine;

public class PanelTournamentResult : UIPopupPanel
{
	/// <summary>
	/// Signature of the callback that InvokeBack runs when the panel returns on its own after a win
	/// outside the final.
	/// </summary>
	public delegate void AutoBackBtnClickDelegate();

	private const float chipAnimStartTime = 1.42f;

	private const float chipAnimEndTime = 2.1f;

	public Vector3 posVideoShareWin = Vector3.zero;

	public Vector3 posVideoShareLose = Vector3.zero;

	public GameObject m_goBettingPrice;

	public AnimationClip m_AniResultClip;

	public Animation m_AniResult;

	public GameObject ObjExp;

	public UILabel labelExp;

	public UILabel labelWinChip;

	public UILabel labelRoundMsg;

	public PanelTournamentResultPlayer panelResultPlayerMy;

	public PanelTournamentResultPlayer panelResultPlayerRival;

	public PanelTournamentResultChip panelResultChip;

	public GameObject btnFBShare;

	public GameObject spriteFBShareCash;

	public GameObject spriteFBShareChip;

	public GameObject spriteFBShareTicket;

	public UILabel labelFBShareReward;

	public Animation animFBShare;

	public GameObject btnTWShare;

	public GameObject spriteTWShareCash;

	public GameObject spriteTWShareChip;

	public GameObject spriteTWShareTicket;

	public UILabel labelTWShareReward;

	public Animation animTWShare;

	public AudioClip[] WinAudioclip;

	/// <summary>
	/// Set through SetAutoBackBtnClickDelegate and cleared in OnOut, so an InvokeBack that fires
	/// after the panel has gone out finds null and does nothing.
	/// </summary>
	private PanelTournamentResult.AutoBackBtnClickDelegate m_AutoBackBtnClickDelegate;

	/// <summary>
	/// The last player in AllPlayers that is not IsMine, set in OnIn; SetRoundMsg's loss branches
	/// read its Name and UID, so OnIn must run before SetRoundMsg.
	/// </summary>
	private BowlingPlayer m_rivalPlayer;

	private bool m_bGoliathShare;

	private AccountPeriodicRewardInfo m_prevTwShareRewardInfo;

	/// <summary>
	/// Returns the back-button panel held by PrefabManager, so the show, hide and blink changes
	/// made here act on that shared object, and OnOut turns its blink back off.
	/// </summary>
	public PanelBtnBack panelBtnBack
	{
		get
		{
			return PrefabManager.Instance.panelBtnBack;
		}
	}

	public void SetAutoBackBtnClickDelegate(PanelTournamentResult.AutoBackBtnClickDelegate clickDelegate)
	{
		this.m_AutoBackBtnClickDelegate = clickDelegate;
	}

	/// <summary>
	/// Both share buttons route to the one OnClickFunction, which tells them apart by comparing the
	/// clicked GameObject.
	/// </summary>
	private void Awake()
	{
		UIEventListener.Get(this.btnFBShare).onClick = new UIEventListener.VoidDelegate(this.OnClickFunction);
		UIEventListener.Get(this.btnTWShare).onClick = new UIEventListener.VoidDelegate(this.OnClickFunction);
	}

	/// <summary>
	/// Stops the chip label animation coroutine started in OnIn; calls scheduled with Invoke, such
	/// as InvokeBack, are not coroutines and keep running.
	/// </summary>
	private void OnDisable()
	{
		base.StopAllCoroutines();
	}

	/// <summary>
	/// Hides everything that OnIn or InvokeEndAni may reveal later, so a reopened panel starts with
	/// the message, share buttons, prize object, back button and experience line hidden.
	/// </summary>
	private void Init()
	{
		this.labelRoundMsg.transform.parent.gameObject.SetActive(false);
		this.btnFBShare.SetActive(false);
		this.btnTWShare.SetActive(false);
		this.m_goBettingPrice.SetActive(false);
		this.panelBtnBack.btnBack.gameObject.SetActive(false);
		this.panelBtnBack.SetBlink(false);
		this.ObjExp.SetActive(false);
	}

	protected override void OnIn(bool isFirstCall)
	{
		// Subscribed here and removed in OnOut, so these handlers run only while the panel is
		// shown.
		TwitterManager.loginFailedEvent += new Action<string>(this.OnTwitterLoginFailed);
		TwitterManager.requestDidFailEvent += new Action<string>(this.OnTwitterRequestFailed);
		this.Init();
		// Each player goes to one of the two cards: the IsMine player to panelResultPlayerMy, and
		// every other player to the rival card, which keeps the last such player in m_rivalPlayer.
		BowlingPlayer[] allPlayers = BowlingPlayerManager.Instance.AllPlayers;
		BowlingPlayer[] array = allPlayers;
		for (int i = 0; i < array.Length; i++)
		{
			BowlingPlayer bowlingPlayer = array[i];
			if (bowlingPlayer.IsMine)
			{
				this.panelResultPlayerMy.Play(bowlingPlayer);
			}
			else
			{
				this.panelResultPlayerRival.Play(bowlingPlayer);
				this.m_rivalPlayer = bowlingPlayer;
			}
		}
		this.panelResultChip.Init();
		// In the final, the prize is shown and the winner animation plays, while the message, back
		// button and share buttons wait for InvokeEndAni. Other rounds show the message and back
		// button at once and never show the share buttons.
		if (TournamentManager.Instance.ResultrRoundType == ETOURNAMENT_MATCH_TYPE.Final)
		{
			this.m_goBettingPrice.SetActive(true);
			// Counts labelWinChip up to the champion prize; the 1.42 and 2.1 literals are the
			// values held by chipAnimStartTime and chipAnimEndTime.
			base.StartCoroutine(UIUtility.ChipLabelAnim(this.labelWinChip, 1.42f, 2.1f, (long)TournamentManager.Instance.i32ChampionPrize, 0L, true, null));
			this.panelResultChip.Play();
			// The delay comes from m_AniResultClip's length, not from the "Winner" state, so
			// InvokeEndAni fires when that clip would end.
			float length = this.m_AniResultClip.length;
			this.m_AniResult.Play("Winner");
			base.Invoke("InvokeEndAni", length);
		}
		else
		{
			this.SetRoundMsg();
			this.panelBtnBack.btnBack.gameObject.SetActive(true);
			this.panelBtnBack.SetBlink(true);
			// Only a win outside the final returns automatically; a loss or draw waits for the
			// player to press back.
			if (BowlingGameSystem.Instance.IsLastWin)
			{
				// Cancelling first keeps a single pending InvokeBack when OnIn runs again, so the
				// delay of TournamentResultBackTime seconds restarts instead of firing twice.
				if (base.IsInvoking("InvokeBack"))
				{
					base.CancelInvoke("InvokeBack");
				}
				base.Invoke("InvokeBack", (float)ShardConfigInfo.Instance.TournamentResultBackTime);
			}
		}
		// Applies the same restart to the experience line, which shows 2.5 seconds after each OnIn
		// in every round.
		if (base.IsInvoking("OnPlayResultLevel"))
		{
			base.CancelInvoke("OnPlayResultLevel");
		}
		base.Invoke("OnPlayResultLevel", 2.5f);
	}

	protected override void OnOut()
	{
		this.panelBtnBack.SetBlink(false);
		this.ObjExp.SetActive(false);
		this.m_AutoBackBtnClickDelegate = null;
		TwitterManager.loginFailedEvent -= new Action<string>(this.OnTwitterLoginFailed);
		TwitterManager.requestDidFailEvent -= new Action<string>(this.OnTwitterRequestFailed);
	}

	protected override void OnUpdate()
	{
	}

	/// <summary>
	/// When logged in, Facebook posts a feed that uses the winning-streak strings for a streak
	/// above 1 (a streak of 3 passes the stage code name, the last score and 3) and the normal
	/// strings otherwise. When logged out it only starts login, and the player must tap again to
	/// share.
	/// </summary>
	private void OnClickFunction(GameObject go)
	{
		if (go == this.btnFBShare)
		{
			if (AccountManager.Instance.IsFacebookLogin)
			{
				string text = string.Empty;
				string messageExplanation = string.Empty;
				string pictureUrl = string.Empty;
				int currentWinStreak = AccountStatisticsManager.Instance.CurrentWinStreak;
				if (currentWinStreak > 1)
				{
					text = Localization.Get("SNSFeed_LinkName_GameResultWinningStreak");
					messageExplanation = Localization.Get("SNSFeed_Description_GameResultWinningStreak", new object[]
					{
						TournamentManager.Instance.CurTournamentStageInfo.strCodeName,
						BowlingGameSystem.Instance.LastMyScore,
						currentWinStreak
					});
					pictureUrl = Localization.Get("SNSFeed_PictureUrl");
				}
				else
				{
					text = Localization.Get("SNSFeed_LinkName_GameResultNormal");
					messageExplanation = Localization.Get("SNSFeed_Description_GameResultNormal", new object[]
					{
						TournamentManager.Instance.CurTournamentStageInfo.strCodeName,
						BowlingGameSystem.Instance.LastMyScore
					});
					pictureUrl = Localization.Get("SNSFeed_PictureUrl");
				}
				FacebookManager.Instance.Feed(Localization.Get("SNSFeed_LinkURL"), text, messageExplanation, pictureUrl, AccountManager.Instance.FacebookID, new FacebookManager.FeedCompleteDelegate(this.OnFacebookFeedComplete));
			}
			else
			{
				FacebookManager.Instance.Login(null, true);
			}
		}
		else if (go == this.btnTWShare)
		{
			if (TwitterAndroid.isLoggedIn())
			{
				// Removing before adding leaves one subscription, so repeated taps do not stack
				// handlers that would each request the reward.
				TwitterManager.requestDidFinishEvent -= new Action<object>(this.OnTwitterRequestSucceeded);
				TwitterManager.requestDidFinishEvent += new Action<object>(this.OnTwitterRequestSucceeded);
				// The tweet reuses the feed description text plus TwitterPost_Suffix, with the
				// same choice for a streak above 1 as the Facebook branch.
				string statusMessage = string.Empty;
				int currentWinStreak2 = AccountStatisticsManager.Instance.CurrentWinStreak;
				if (currentWinStreak2 > 1)
				{
					statusMessage = Localization.Get("SNSFeed_Description_GameResultWinningStreak", new object[]
					{
						TournamentManager.Instance.CurTournamentStageInfo.strCodeName,
						BowlingGameSystem.Instance.LastMyScore,
						currentWinStreak2
					}) + Localization.Get("TwitterPost_Suffix");
				}
				else
				{
					statusMessage = Localization.Get("SNSFeed_Description_GameResultNormal", new object[]
					{
						TournamentManager.Instance.CurTournamentStageInfo.strCodeName,
						BowlingGameSystem.Instance.LastMyScore
					}) + Localization.Get("TwitterPost_Suffix");
				}
				TwitterAndroid.postStatusUpdate(statusMessage);
			}
			else
			{
				// Nothing is posted after the login dialog; OnTwitterLoginSucceeded only notifies
				// the server, so another tap is needed to post the status.
				TwitterManager.loginSucceededEvent += new Action<string>(this.OnTwitterLoginSucceeded);
				TwitterAndroid.showLoginDialog(false);
			}
		}
	}

	/// <summary>
	/// Runs when the final's winner clip ends; it does the same reveal as the other rounds and then
	/// decides whether each share button shows.
	/// </summary>
	private void InvokeEndAni()
	{
		this.SetRoundMsg();
		this.panelBtnBack.btnBack.gameObject.SetActive(true);
		this.panelBtnBack.SetBlink(true);
		this.UpdateFacebookShare();
		this.UpdateTwitterShare();
	}

	private void InvokeBack()
	{
		if (this.m_AutoBackBtnClickDelegate != null)
		{
			this.m_AutoBackBtnClickDelegate();
		}
	}

	/// <summary>
	/// The reward is requested only when UpdateFacebookShare found a reward and showed its label.
	/// The button is then hidden so one result is shared once. A failed feed leaves the button up
	/// for another try.
	/// </summary>
	private void OnFacebookFeedComplete(bool success)
	{
		if (success)
		{
			if (this.labelFBShareReward.gameObject.activeSelf)
			{
				BKNetwork.Instance.PeriodicRewardReq(CommonDefine.PeriodicRewardType.FacebookFeed, string.Empty, null);
			}
			this.btnFBShare.SetActive(false);
			this.m_bGoliathShare = true;
			GameGoliath.Instance.EventShare(true, "facebook", "tournament_result");
		}
	}

	/// <summary>
	/// Unsubscribes first so this handler runs once per login attempt; the server is notified only
	/// while AccountRewardManager still allows the TwitterLogin reward.
	/// </summary>
	private void OnTwitterLoginSucceeded(string username)
	{
		TwitterManager.loginSucceededEvent -= new Action<string>(this.OnTwitterLoginSucceeded);
		if (AccountRewardManager.Instance.IsRewardPossible(CommonDefine.RewardType.TwitterLogin))
		{
			BKNetwork.Instance.NotifyTwitterLogin();
		}
	}

	/// <summary>
	/// Removes the login handler added at the tap, so a later login does not send the notification.
	/// </summary>
	private void OnTwitterLoginFailed(string error)
	{
		TwitterManager.loginSucceededEvent -= new Action<string>(this.OnTwitterLoginSucceeded);
	}

	private void OnTwitterRequestSucceeded(object results)
	{
		TwitterManager.requestDidFinishEvent -= new Action<object>(this.OnTwitterRequestSucceeded);
		if (this.labelTWShareReward.gameObject.activeSelf)
		{
			BKNetwork.Instance.PeriodicRewardReq(CommonDefine.PeriodicRewardType.TwitterFeed, string.Empty, null);
		}
		this.btnTWShare.SetActive(false);
	}

	/// <summary>
	/// Requests the reward if its label is shown, hides the button and removes the success handler,
	/// just as OnTwitterRequestSucceeded does.
	/// </summary>
	private void OnTwitterRequestFailed(string error)
	{
		if (this.labelTWShareReward.gameObject.activeSelf)
		{
			BKNetwork.Instance.PeriodicRewardReq(CommonDefine.PeriodicRewardType.TwitterFeed, string.Empty, null);
		}
		this.btnTWShare.SetActive(false);
		TwitterManager.requestDidFinishEvent -= new Action<object>(this.OnTwitterRequestSucceeded);
	}

	/// <summary>
	/// Shows the experience gained in this match, taken from ChangedAccountManager's ChangeExp,
	/// through the Result_AddExp text.
	/// </summary>
	private void OnPlayResultLevel()
	{
		this.ObjExp.SetActive(true);
		this.labelExp.text = Localization.Get("Result_AddExp", new object[]
		{
			ChangedAccountManager.Instance.ChangeExp
		});
	}

	/// <summary>
	/// The button shows only after a win in the final. When CanRecvFacebookFeedReward is on, the
	/// reward is looked up using the current Facebook feed reward count. With no reward, the label
	/// hides and the flip animation stops. Otherwise the sprite for the cost type is shown (Gold
	/// shows the cash sprite) along with the amount.
	/// </summary>
	private void UpdateFacebookShare()
	{
		if (BowlingGameSystem.Instance.IsLastWin && TournamentManager.Instance.ResultrRoundType == ETOURNAMENT_MATCH_TYPE.Final)
		{
			this.btnFBShare.SetActive(true);
			int periodicRewardCount = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.FacebookFeed);
			AccountPeriodicRewardInfo accountPeriodicRewardInfo = (!ShardConfigInfo.Instance.CanRecvFacebookFeedReward) ? null : AccountRewardManager.Instance.GetPeriodicReward(CommonDefine.PeriodicRewardType.FacebookFeed, periodicRewardCount);
			if (accountPeriodicRewardInfo == null)
			{
				this.labelFBShareReward.gameObject.SetActive(false);
				this.animFBShare.Play("ShareFlippingStop");
			}
			else
			{
				this.labelFBShareReward.gameObject.SetActive(true);
				this.animFBShare.PlayQueued("ShareFlipping");
				this.spriteFBShareCash.SetActive(accountPeriodicRewardInfo.rewardCostType == CommonDefine.RewardCostType.Gold);
				this.spriteFBShareChip.SetActive(accountPeriodicRewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip);
				// A cost type other than Gold, Chip or Ticket leaves all three sprites hidden
				// while the amount still shows.
				this.spriteFBShareTicket.SetActive(accountPeriodicRewardInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);
				this.labelFBShareReward.text = Localization.Get("Number", new object[]
				{
					accountPeriodicRewardInfo.rewardCost
				});
			}
		}
		else
		{
			this.btnFBShare.SetActive(false);
		}
	}

	/// <summary>
	/// Mirrors UpdateFacebookShare for Twitter, except that the reward lookup depends on
	/// ShardConfigInfo's CanRecvReward flag.
	/// </summary>
	private void UpdateTwitterShare()
	{
		if (BowlingGameSystem.Instance.IsLastWin && TournamentManager.Instance.ResultrRoundType == ETOURNAMENT_MATCH_TYPE.Final)
		{
			this.btnTWShare.SetActive(true);
			int periodicRewardCount = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.TwitterFeed);
			AccountPeriodicRewardInfo accountPeriodicRewardInfo = (!ShardConfigInfo.Instance.CanRecvReward) ? null : AccountRewardManager.Instance.GetPeriodicReward(CommonDefine.PeriodicRewardType.TwitterFeed, periodicRewardCount);
			if (accountPeriodicRewardInfo == null)
			{
				this.labelTWShareReward.gameObject.SetActive(false);
				this.animTWShare.Play("ShareFlippingStop");
			}
			else
			{
				this.labelTWShareReward.gameObject.SetActive(true);
				this.animTWShare.PlayQueued("ShareFlipping");
				this.spriteTWShareCash.SetActive(accountPeriodicRewardInfo.rewardCostType == CommonDefine.RewardCostType.Gold);
				this.spriteTWShareChip.SetActive(accountPeriodicRewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip);
				this.spriteTWShareTicket.SetActive(accountPeriodicRewardInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);
				this.labelTWShareReward.text = Localization.Get("Number", new object[]
				{
					accountPeriodicRewardInfo.rewardCost
				});
			}
		}
		else
		{
			this.btnTWShare.SetActive(false);
		}
	}

	/// <summary>
	/// Picks the message by outcome (win, draw or loss), then by round type, then, for finals, by
	/// whether the stage has more than one round and which round was just played. A win in a final
	/// with nRoundCnt 2 and CurRound 1 shows Win_Round2-1_Final; with CurRound 2 it shows the
	/// Round2-2 text with the prize.
	/// </summary>
	private void SetRoundMsg()
	{
		this.labelRoundMsg.transform.parent.gameObject.SetActive(true);
		bool isLastWin = BowlingGameSystem.Instance.IsLastWin;
		bool isLastDraw = BowlingGameSystem.Instance.IsLastDraw;
		if (isLastWin)
		{
			if (TournamentManager.Instance.ResultrRoundType == ETOURNAMENT_MATCH_TYPE.Quarterfinal)
			{
				this.labelRoundMsg.text = Localization.Get("PanelTournamentResult_Win_Quarter");
			}
			else if (TournamentManager.Instance.ResultrRoundType == ETOURNAMENT_MATCH_TYPE.SemiFinal)
			{
				this.labelRoundMsg.text = Localization.Get("PanelTournamentResult_Win_Semi");
			}
			else if (TournamentManager.Instance.CurTournamentStageInfo.nRoundCnt > 1)
			{
				if (TournamentManager.Instance.CurRound == 1)
				{
					this.labelRoundMsg.text = Localization.Get("PanelTournamentResult_Win_Round2-1_Final");
				}
				else
				{
					// "#,###" groups thousands, so 1500000 gives "1,500,000", and a prize of 0
					// gives an empty string.
					this.labelRoundMsg.text = Localization.Get("PanelTournamentResult_Win_Round2-2_Final", new object[]
					{
						TournamentManager.Instance.i32ChampionPrize.ToString("#,###")
					});
				}
			}
			else
			{
				this.labelRoundMsg.text = Localization.Get("PanelTournamentResult_Win_Round1_Final", new object[]
				{
					TournamentManager.Instance.i32ChampionPrize.ToString("#,###")
				});
			}
		}
		else if (isLastDraw)
		{
			// Quarterfinal and semifinal draws share one message; a draw in any other final round
			// uses the LastFinal text unless the stage has several rounds and round 1 was just
			// played.
			if (TournamentManager.Instance.ResultrRoundType == ETOURNAMENT_MATCH_TYPE.Quarterfinal || TournamentManager.Instance.ResultrRoundType == ETOURNAMENT_MATCH_TYPE.SemiFinal)
			{
				this.labelRoundMsg.text = Localization.Get("PanelTournamentResult_Draw_QuarterSemi");
			}
			else if (TournamentManager.Instance.CurTournamentStageInfo.nRoundCnt > 1)
			{
				if (TournamentManager.Instance.CurRound == 1)
				{
					this.labelRoundMsg.text = Localization.Get("PanelTournamentResult_Draw_Round2-1_Final");
				}
				else
				{
					this.labelRoundMsg.text = Localization.Get("PanelTournamentResult_Draw_LastFinal");
				}
			}
			else
			{
				this.labelRoundMsg.text = Localization.Get("PanelTournamentResult_Draw_LastFinal");
			}
		}
		else if (TournamentManager.Instance.ResultrRoundType == ETOURNAMENT_MATCH_TYPE.Quarterfinal)
		{
			// Loss messages name the rival, passed through SetLabelTextPossible with
			// m_rivalPlayer's Name and UID.
			string arg = UIUtility.SetLabelTextPossible(this.labelRoundMsg, this.m_rivalPlayer.Name, this.m_rivalPlayer.UID);
			this.labelRoundMsg.text = Localization.Get("PanelTournamentResult_Lose_Quarter", new object[]
			{
				arg
			});
		}
		else if (TournamentManager.Instance.ResultrRoundType == ETOURNAMENT_MATCH_TYPE.SemiFinal)
		{
			string arg2 = UIUtility.SetLabelTextPossible(this.labelRoundMsg, this.m_rivalPlayer.Name, this.m_rivalPlayer.UID);
			this.labelRoundMsg.text = Localization.Get("PanelTournamentResult_Lose_Semi", new object[]
			{
				arg2
			});
		}
		else if (TournamentManager.Instance.CurTournamentStageInfo.nRoundCnt > 1)
		{
			if (TournamentManager.Instance.CurRound == 1)
			{
				string arg3 = UIUtility.SetLabelTextPossible(this.labelRoundMsg, this.m_rivalPlayer.Name, this.m_rivalPlayer.UID);
				this.labelRoundMsg.text = Localization.Get("PanelTournamentResult_Lose_Round2-1_Final", new object[]
				{
					arg3
				});
			}
			else
			{
				string arg4 = UIUtility.SetLabelTextPossible(this.labelRoundMsg, this.m_rivalPlayer.Name, this.m_rivalPlayer.UID);
				// This branch formats the prize with CommonDefine.NumberToString, unlike the
				// "#,###" pattern used in the win messages.
				string arg5 = CommonDefine.NumberToString((float)TournamentManager.Instance.i32ChampionPrize, true, false);
				this.labelRoundMsg.text = Localization.Get("PanelTournamentResult_Lose_Round2-2_Final", new object[]
				{
					arg4,
					arg5
				});
			}
		}
		else
		{
			string arg6 = UIUtility.SetLabelTextPossible(this.labelRoundMsg, this.m_rivalPlayer.Name, this.m_rivalPlayer.UID);
			this.labelRoundMsg.text = Localization.Get("PanelTournamentResult_Lose_Round1_Final", new object[]
			{
				arg6
			});
		}
	}
}
