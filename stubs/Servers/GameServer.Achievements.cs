// Stand-in for the game server's achievements: what the client reports (NotifyAchievement) counts toward each achievement under way of
// that type (New_RefAchievement, its DefineID's TypeID in New_RefAchievementDef), and so does each strike the server receives (Thrown);
// one that reaches its target is completed and paid.
using System.Linq;
using System.Xml.Linq;
using Nettention.Proud;

namespace StandInServers
{
	public partial class GameServer
	{
		partial void AttachAchievements()
		{
			m_stub.NotifyAchievement = (remote, rmiContext, btAchievementType) => CountAchievement(remote, AccountOf(remote), btAchievementType);
		}

		/// <summary>A player's throw in a game the server keeps (Daily's Thrown passes it on): a strike counts toward Ten Strikes.</summary>
		void StrikeThrown(HostID remote, Account account, bool isStrike)
		{
			if (isStrike)
				CountAchievement(remote, account, (byte)CommonDefine.AchievementType.Strike);
		}

		/// <summary>
		/// One more toward each achievement under way of the type; at its TargetValue it is completed (NotifyAchievementComplete) and
		/// its reward (RewardType, RewardAmount) added, the new total sent.
		/// </summary>
		bool CountAchievement(HostID remote, Account account, byte type)
		{
			if (account == null)
				return true;
			foreach (XElement row in Tables.Nodes("New_RefAchievement"))
			{
				int id = (int)row.Element("ID");
				XElement define = Tables.Nodes("New_RefAchievementDef").FirstOrDefault(def => (int)def.Element("ID") == (int)row.Element("DefineID"));
				if (!account.achievementProgress.ContainsKey(id) || define == null || (int)define.Element("TypeID") != type)
					continue;
				if (++account.achievementProgress[id] < (int)row.Element("TargetValue"))
					continue;
				account.achievementProgress.Remove(id);
				account.achievementsCompleted.Insert(0, id);
				m_proxy.NotifyAchievementComplete(remote, RmiContext.SecureReliableSend, id);
				AddDailyReward(remote, account, (CommonDefine.RewardCostType)(int)row.Element("RewardType"), (int)row.Element("RewardAmount"));
			}
			return true;
		}
	}
}
