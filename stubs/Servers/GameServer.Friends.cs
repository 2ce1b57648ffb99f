// Stand-in for the game server's friends, friend battles and gift box: per account, friends (with the battles won, lost and drawn
// against each), invitations received, blocks and gifts; the accounts linked to the Facebook friends who play that the client names are
// friends too (Facebook friends); an account with no client on line plays a stand-in player that accepts an invitation unless it has
// blocked the one who sent it, a challenge when it is free and can pay the stage's entry fee, and sends a gift back for one sent or asked.
// Players on line and on a stage: the stage counts and the friends on line, from the logged-in sessions and the waiting and playing players.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BKNetworkFrameworkCS;
using BowlingKingCommon;
using Nettention.Proud;

namespace StandInServers
{
	public class Friendship
	{
		/// <summary>False while it is an invitation received from that player.</summary>
		public bool accepted;
		public bool blocked;
		/// <summary>Friends on Facebook: both accounts linked to Facebook users who are friends there.</summary>
		public bool facebook;
		/// <summary>The friend battles against that player: won, lost, drawn.</summary>
		public int wins, losses, draws;
	}

	/// <summary>A friend battle asked for and not yet answered: who asked, on which stage.</summary>
	public class FriendChallenge
	{
		public GameServer.Seat challenger;
		public XElement stage;
	}

	public partial class Account
	{
		/// <summary>The Facebook user the account is linked to (the web server's Facebook login), null if none.</summary>
		public string facebookID;
		/// <summary>Friends and invitations received, by the other player's PID.</summary>
		public Dictionary<int, Friendship> friends = new Dictionary<int, Friendship>();
		public List<CGiftBoxInfo> gifts = new List<CGiftBoxInfo>();
		/// <summary>The gifts sent and asked for, each with the end of its cool-down.</summary>
		public List<CGiftBoxHistory> giftsSent = new List<CGiftBoxHistory>();
		public List<CGiftBoxHistory> giftsAsked = new List<CGiftBoxHistory>();
	}

	public partial class GameServer
	{
		/// <summary>The chips a friend's chip gift carries.</summary>
		const int FriendChipGift = 100;
		long m_lastGiftIdx;
		/// <summary>The challenges waiting for an answer, by the account challenged.</summary>
		readonly Dictionary<Account, FriendChallenge> m_challenges = new Dictionary<Account, FriendChallenge>();
		/// <summary>The lanes opened for a friend battle.</summary>
		readonly HashSet<MatchLane> m_friendLanes = new HashSet<MatchLane>();

		partial void AttachFriends()
		{
			m_stub.RequestFriendsInfo = (remote, rmiContext, listFacebookFriends) =>
			{
				Account account = AccountOf(remote);
				foreach (Account friend in m_accounts.All().Where(other => other != account && other.facebookID != null && listFacebookFriends.Contains(other.facebookID)))
					Befriend(account, friend, true);
				return SendFriends(account);
			};
			m_stub.StageUserCntReq = (remote, rmiContext) => m_proxy.StageUserCntAck(remote, RmiContext.SecureReliableSend,
				m_logins.Where(login => !login.Key.closed).Select(login => StageOf(login.Value)).Where(stage => stage != 0).GroupBy(stage => stage).ToDictionary(g => g.Key, g => g.Count()));
			m_stub.RequestOnlineFriendStageInfo = (remote, rmiContext) => m_proxy.NotifyOnlineFriends(remote, RmiContext.SecureReliableSend,
				AccountOf(remote).friends.Where(pair => pair.Value.accepted && !pair.Value.blocked).Select(pair => m_accounts.All().First(other => other.pid == pair.Key))
					.Where(friend => HostOf(friend) != HostID.HostID_None).ToDictionary(friend => friend.uid, StageOf));
			m_stub.ReqeuestSearchPlayer = (remote, rmiContext, strName) =>
			{
				Account account = AccountOf(remote);
				List<CSearchPlayerInfo> found = m_accounts.All().Where(other => other != account && !account.friends.ContainsKey(other.pid)
					&& (other.uid == strName || other.nickName.IndexOf(strName, StringComparison.OrdinalIgnoreCase) >= 0))
					.Select(other => new CSearchPlayerInfo { i32PID = other.pid, strUID = other.uid, strNickName = other.nickName }).ToList();
				return m_proxy.NotifySearchPlayer(remote, RmiContext.SecureReliableSend, found);
			};
			m_stub.InviteInGameFriendReq = (remote, rmiContext, nFriendPID) =>
			{
				Account account = AccountOf(remote);
				Account friend = m_accounts.All().FirstOrDefault(other => other.pid == nFriendPID);
				Friendship mine;
				if (friend == null || friend == account || (friend.friends.TryGetValue(account.pid, out mine) && mine.blocked))
					return m_proxy.InviteInGameFriendAck(remote, RmiContext.SecureReliableSend, nFriendPID, false, (int)COMMON_ERROR_CODE.ERROR_FRIEND_BLOCK_MY_ACCOUNT);
				if (!friend.friends.ContainsKey(account.pid))
					friend.friends[account.pid] = new Friendship();
				HostID friendHost = HostOf(friend);
				if (friendHost != HostID.HostID_None)
					SendFriends(friend);
				else
					Later(1, () => { Befriend(friend, account); SendFriends(account); });	// the stand-in player accepts
				return m_proxy.InviteInGameFriendAck(remote, RmiContext.SecureReliableSend, nFriendPID, true, 0);
			};
			m_stub.AcceptInviteInGameFriendReq = (remote, rmiContext, strFriendUID, nFriendPID) =>
			{
				Account account = AccountOf(remote);
				Account friend = m_accounts.Find(strFriendUID);
				bool ok = friend != null && account.friends.ContainsKey(friend.pid);
				if (ok)
				{
					Befriend(account, friend);
					if (HostOf(friend) != HostID.HostID_None)
						SendFriends(friend);
				}
				return m_proxy.AcceptInviteInGameFriendAck(remote, RmiContext.SecureReliableSend, strFriendUID, ok, 0);
			};
			m_stub.RefuseInviteInGameFriendReq = (remote, rmiContext, strFriendUID, nFriendPID) =>
				m_proxy.RefuseInviteInGameFriendAck(remote, RmiContext.SecureReliableSend, strFriendUID, AccountOf(remote).friends.Remove(nFriendPID), 0);
			m_stub.BlockFriendReq = (remote, rmiContext, strFriendUID) => m_proxy.BlockFriendAck(remote, RmiContext.SecureReliableSend, strFriendUID, Block(AccountOf(remote), strFriendUID, true), 0);
			m_stub.UnBlockFriendReq = (remote, rmiContext, strFriendUID) => m_proxy.UnBlockFriendAck(remote, RmiContext.SecureReliableSend, strFriendUID, Block(AccountOf(remote), strFriendUID, false), 0);

			m_stub.JoinFriendBattleReq = (remote, rmiContext, strFriendUID, nFriendPID, nStageID, bIsFriendBattle) => Challenge(remote, strFriendUID, nStageID);
			m_stub.AcceptFriendBattleReq = (remote, rmiContext, strFriendUID, nStageID) =>
			{
				Account account = AccountOf(remote);
				FriendChallenge challenge;
				if (!m_challenges.TryGetValue(account, out challenge) || challenge.challenger.account.uid != strFriendUID || account.chip < (long)challenge.stage.Element("EntryFee"))
					return m_proxy.AcceptFriendBattleAck(remote, RmiContext.SecureReliableSend, false, 0);
				m_challenges.Remove(account);
				m_proxy.AcceptFriendBattleAck(remote, RmiContext.SecureReliableSend, true, 0);
				OpenFriendLane(challenge, new Seat { remote = remote, account = account });
				return true;
			};
			m_stub.RefuseFriendBattleReq = (remote, rmiContext, strFriendUID, nServerID, nStageID) =>
			{
				Account account = AccountOf(remote);
				FriendChallenge challenge;
				bool refused = m_challenges.TryGetValue(account, out challenge) && challenge.challenger.account.uid == strFriendUID && m_challenges.Remove(account);
				if (refused)
					m_proxy.NotifyRefuseFriendBattle(HostOf(challenge.challenger.account), RmiContext.SecureReliableSend);
				return m_proxy.RefuseFriendBattleAck(remote, RmiContext.SecureReliableSend, refused, 0);
			};
			// The challenger gives up waiting (or a player leaves a friend lane before its game): the challenge or the lane goes.
			m_stub.NotifyCancelFriendBattle = (remote, rmiContext, strFriendUID, nStageID) =>
			{
				Account account = AccountOf(remote);
				Account friend = m_accounts.Find(strFriendUID);
				FriendChallenge challenge;
				if (friend != null && m_challenges.TryGetValue(friend, out challenge) && challenge.challenger.account == account)
				{
					m_challenges.Remove(friend);
					if (HostOf(friend) != HostID.HostID_None)
						m_proxy.NotifyCancelFriendBattleByRequester(HostOf(friend), RmiContext.SecureReliableSend, account.uid);
				}
				MatchLane lane = LaneOf(account);
				if (lane != null && m_friendLanes.Contains(lane) && !lane.playing)
					LeaveMatchLane(remote);
				return true;
			};

			m_stub.GiftBoxInfoReq = (remote, rmiContext) =>
			{
				Account account = AccountOf(remote);
				account.gifts.RemoveAll(gift => gift.bCanExpired && gift.dtExpireDate < DateTime.Now);
				return m_proxy.NotifyGiftBoxAck(remote, RmiContext.SecureReliableSend, true, account.gifts.ToList(), account.giftsSent.ToList(), account.giftsAsked.ToList());
			};
			m_stub.GiftBoxRecvReq = (remote, rmiContext, i64GiftIDX) =>
			{
				Account account = AccountOf(remote);
				CGiftBoxInfo gift = account.gifts.FirstOrDefault(g => g.i64GiftIdx == i64GiftIDX);
				if (gift == null)
					return m_proxy.GiftBoxRecvAck(remote, RmiContext.SecureReliableSend, false, 0, i64GiftIDX);
				account.gifts.Remove(gift);
				if (!gift.bIsPester && gift.rewardType == RewardType.Chip)
				{
					account.chip += gift.i32ItemCnt;
					m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, account.chip);
				}
				else if (!gift.bIsPester && gift.rewardType == RewardType.Stamina)
				{
					account.stamina += gift.i32ItemCnt;
					m_proxy.NotifyChangeStaminaAck(remote, RmiContext.SecureReliableSend, account.stamina, 0);
				}
				return m_proxy.GiftBoxRecvAck(remote, RmiContext.SecureReliableSend, true, 0, i64GiftIDX);
			};
			m_stub.GiftBoxSendReq = (remote, rmiContext, strRecvUID, rewardType) =>
			{
				CGiftBoxHistory sent = Gift(AccountOf(remote), strRecvUID, rewardType, false);
				GiftBack(AccountOf(remote), sent);
				return m_proxy.GiftBoxSendAck(remote, RmiContext.SecureReliableSend, sent != null, 0, sent ?? new CGiftBoxHistory { rewardType = rewardType, strFriendUID = strRecvUID });
			};
			m_stub.GiftBoxPesterReq = (remote, rmiContext, strTargetUID, rewardType) =>
			{
				CGiftBoxHistory asked = Gift(AccountOf(remote), strTargetUID, rewardType, true);
				GiftBack(AccountOf(remote), asked);
				return m_proxy.GiftBoxPesterAck(remote, RmiContext.SecureReliableSend, asked != null, 0, asked ?? new CGiftBoxHistory { rewardType = rewardType, strFriendUID = strTargetUID });
			};
		}

		bool SendFriends(Account account)
		{
			List<CFriendInfo> list = account.friends.Select(pair =>
			{
				Account friend = m_accounts.All().First(other => other.pid == pair.Key);
				return new CFriendInfo
				{
					strUID = friend.uid, strNickName = friend.nickName, i32PID = friend.pid, strFacebookUID = friend.facebookID ?? string.Empty,
					btFriendType = (byte)(pair.Value.facebook ? CommonDefine.FriendType.FacebookFriend : CommonDefine.FriendType.InGameFriend),
					bIsAccept = pair.Value.accepted, bIsBlocked = pair.Value.blocked, bIsOnline = HostOf(friend) != HostID.HostID_None, dtLastLoginTime = DateTime.Now,
				};
			}).ToList();
			Dictionary<string, CFriendInfo_BattleData> battles = list.ToDictionary(info => info.strUID, info =>
			{
				Friendship friendship = account.friends[info.i32PID];
				return new CFriendInfo_BattleData { i32WinCnt = friendship.wins, i32LoseCnt = friendship.losses, i32DrawCnt = friendship.draws };
			});
			return m_proxy.SendFriendsInfo(HostOf(account), RmiContext.SecureReliableSend, list, battles);
		}

		/// <summary>
		/// A player (a friend, or one from a ranking) who has not blocked the challenger, challenged on a stage that allows friend
		/// battles (New_RefStage IsAllowFriendBattle) whose entry fee the challenger can pay: one in a lane or another challenge is busy;
		/// one with a client gets the challenge (its ChallengeUI) for the shard's FriendBattleWaittingPeriod seconds; a stand-in answers
		/// after a pause, accepting when it can pay the entry fee.
		/// </summary>
		bool Challenge(HostID remote, string friendUID, int stageID)
		{
			Account account = AccountOf(remote);
			Account friend = m_accounts.Find(friendUID);
			XElement stage = StageRow(stageID);
			Friendship theirs;
			if (stage == null || (int)stage.Element("IsAllowFriendBattle") == 0)
				return m_proxy.JoinFriendBattleAck(remote, RmiContext.SecureReliableSend, false, (int)COMMON_ERROR_CODE.ERROR_FRIEND_BATTLE_NOT_ALLOW_STAGE);
			if (friend == null || friend == account || (friend.friends.TryGetValue(account.pid, out theirs) && theirs.blocked))
				return m_proxy.JoinFriendBattleAck(remote, RmiContext.SecureReliableSend, false, (int)COMMON_ERROR_CODE.ERROR_FRIEND_BLOCK_MY_ACCOUNT);
			if (account.chip < (long)stage.Element("EntryFee"))
				return m_proxy.JoinFriendBattleAck(remote, RmiContext.SecureReliableSend, false, 0);

			FriendChallenge challenge = new FriendChallenge { challenger = new Seat { remote = remote, account = account }, stage = stage };
			m_proxy.JoinFriendBattleAck(remote, RmiContext.SecureReliableSend, true, 0);
			if (LaneOf(friend) != null || m_challenges.ContainsKey(friend))
				return m_proxy.NotifyRefuseFriendBattle(remote, RmiContext.SecureReliableSend);
			m_challenges[friend] = challenge;
			HostID friendHost = HostOf(friend);
			if (friendHost == HostID.HostID_None)
			{
				Later(1, () =>
				{
					FriendChallenge waiting;
					if (!m_challenges.TryGetValue(friend, out waiting) || waiting != challenge)
						return;
					m_challenges.Remove(friend);
					if (friend.chip >= (long)stage.Element("EntryFee"))
						OpenFriendLane(challenge, new Seat { remote = HostID.HostID_None, account = friend });
					else
						m_proxy.NotifyRefuseFriendBattle(remote, RmiContext.SecureReliableSend);
				});
				return true;
			}
			int waitSeconds = ShardConfig("FriendBattleWaittingPeriod");
			m_proxy.NotifyReceiveFriendBattle(friendHost, RmiContext.SecureReliableSend, new CUserMatchingInfo
			{
				strUID = account.uid, i32PID = account.pid, strNickName = account.nickName, i32StageID = stageID, i32RemainSec = waitSeconds,
			});
			Later(waitSeconds, () =>
			{
				FriendChallenge waiting;
				if (m_challenges.TryGetValue(friend, out waiting) && waiting == challenge)
				{
					m_challenges.Remove(friend);
					m_proxy.NotifyExpiredFriendBattleWaittingTime(remote, RmiContext.SecureReliableSend, friend.uid);
					m_proxy.NotifyExpiredFriendBattleWaittingTime(HostOf(friend), RmiContext.SecureReliableSend, account.uid);
				}
			});
			return true;
		}

		/// <summary>An accepted challenge is played as the one-on-one match is, on the stage's lane; the challenger throws first.</summary>
		void OpenFriendLane(FriendChallenge challenge, Seat friend)
		{
			int type = (int)challenge.stage.Element("Type");
			byte mode = (byte)(type == (int)CommonDefine.StageType.TrickShot ? eGameMode.TrickShotBattle : type == (int)CommonDefine.StageType.Matching100 ? eGameMode.PinExpansionBattle : eGameMode.FriendBattle);
			OpenLane(challenge.challenger, friend, mode, challenge.stage);
			m_friendLanes.RemoveWhere(lane => !m_matchLanes.ContainsValue(lane));
			m_friendLanes.Add(LaneOf(friend.account));
		}

		/// <summary>A friend battle's result counted on both friendships: the friend list shows it.</summary>
		partial void MatchEnded(MatchLane lane, Seat winner)
		{
			if (!m_friendLanes.Contains(lane))
				return;
			for (int i = 0; i < 2; i++)
			{
				Friendship friendship;
				if (!lane.seats[i].account.friends.TryGetValue(lane.seats[1 - i].account.pid, out friendship))
					continue;
				if (winner == null)
					friendship.draws++;
				else if (winner == lane.seats[i])
					friendship.wins++;
				else
					friendship.losses++;
			}
		}

		/// <summary>The stage the account waits or plays on, 0 if none.</summary>
		int StageOf(Account account)
		{
			int stageID;
			MatchLane lane = LaneOf(account);
			return waiting.TryGetValue(account.pid, out stageID) ? stageID : lane != null ? lane.stageID : 0;
		}

		/// <summary>A friend with no client on line, sent a gift or asked for one, sends that gift back after a pause (once its own cool-down allows).</summary>
		void GiftBack(Account account, CGiftBoxHistory history)
		{
			Account friend = history == null ? null : m_accounts.Find(history.strFriendUID);
			if (friend != null && HostOf(friend) == HostID.HostID_None)
				Later(1, () => Gift(friend, account.uid, history.rewardType, false));
		}

		/// <summary>The invitation the account received from the friend accepted (or friends on Facebook): friends on both sides, a friendship already there kept with its counts.</summary>
		static void Befriend(Account account, Account friend, bool facebook = false)
		{
			foreach (Account[] side in new[] { new[] { account, friend }, new[] { friend, account } })
			{
				Friendship friendship;
				if (!side[0].friends.TryGetValue(side[1].pid, out friendship))
					side[0].friends[side[1].pid] = friendship = new Friendship();
				friendship.accepted = true;
				friendship.facebook |= facebook;
			}
		}

		bool Block(Account account, string friendUID, bool blocked)
		{
			Account friend = m_accounts.Find(friendUID);
			Friendship friendship;
			if (friend == null || !account.friends.TryGetValue(friend.pid, out friendship))
				return false;
			friendship.blocked = blocked;
			return true;
		}

		/// <summary>
		/// A gift (or, asked, a request for one) put in a friend's box, once the cool-down of the last one to that friend has run out
		/// (New_RefShardConfig ChipGiftPeriodpHours, StaminaGiftPeriodpHours); the history with the new cool-down, null if refused.
		/// </summary>
		CGiftBoxHistory Gift(Account account, string friendUID, RewardType rewardType, bool asked)
		{
			Account friend = m_accounts.Find(friendUID);
			List<CGiftBoxHistory> history = asked ? account.giftsAsked : account.giftsSent;
			if (friend == null || !account.friends.ContainsKey(friend.pid) || history.Any(h => h.strFriendUID == friendUID && h.rewardType == rewardType && h.dtExpireDate > DateTime.Now))
				return null;
			CGiftBoxInfo gift = new CGiftBoxInfo
			{
				i64GiftIdx = ++m_lastGiftIdx, rewardType = rewardType, i32ItemCnt = rewardType == RewardType.Chip ? FriendChipGift : 1, strSenderUID = account.uid,
				bIsPester = asked, bCanExpired = true, dtExpireDate = DateTime.Now.AddHours(ShardConfig("GiftChipExpireHours")),
			};
			friend.gifts.Add(gift);
			if (HostOf(friend) != HostID.HostID_None)
				m_proxy.NotifyInsertGift(HostOf(friend), RmiContext.SecureReliableSend, true, gift);
			history.RemoveAll(h => h.strFriendUID == friendUID && h.rewardType == rewardType);
			CGiftBoxHistory entry = new CGiftBoxHistory
			{
				rewardType = rewardType, strFriendUID = friendUID,
				dtExpireDate = DateTime.Now.AddHours(ShardConfig(rewardType == RewardType.Chip ? "ChipGiftPeriodpHours" : "StaminaGiftPeriodpHours")),
			};
			history.Add(entry);
			return entry;
		}
	}
}
