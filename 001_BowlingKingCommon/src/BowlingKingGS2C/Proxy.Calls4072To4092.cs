/*
 * Builds and sends the remote calls declared here: the lane piece reward, diamond and stamina
 * notices, the Hi-Low mini game replies, weekly challenge notices, cash purchase replies, gift box
 * replies, item expiry and cash shop events. Each method follows the same recipe: create a
 * Message, copy the core's simple packet mode onto it, write the call's RmiID from Common, marshal
 * the arguments in parameter order, then pass the message to the inherited RmiSend and return its
 * bool unchanged. Most calls come in two overloads: one takes a single HostID and wraps it in a
 * one-element array, and the other takes a caller's array. Primitive values use Proud's Marshaler,
 * while project types, lists and DateTime use CMyMarshaler. Nothing is kept between calls, because
 * each call builds its own message.
 */
namespace BowlingKingGS2C
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Array-only form here. The fields go out as result flag, error code, lane ID, collection
		/// string and gain slot. Each Write appends after the one before, so a reader has to take
		/// them back in exactly this order.
		/// </summary>
		public bool RewardLanePieceAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool bResult, int ErrorCode, int i32LaneID, string strCollection, byte btGainSlot)
		{
			// A fresh Message per call means nothing written for an earlier call can carry over
			// into this one.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The packet mode is copied from the core before anything is written, so the ID and
			// every field are written after the message has taken the core's current setting.
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			// The ID comes from Common and is written first. It names which call the rest of the
			// message belongs to, so every payload field must follow it.
			Nettention.Proud.RmiID __msgid = Common.RewardLanePieceAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			Nettention.Proud.Marshaler.Write(__msg, ErrorCode);
			Nettention.Proud.Marshaler.Write(__msg, i32LaneID);
			Nettention.Proud.Marshaler.Write(__msg, strCollection);
			// btGainSlot is a byte, so the caller must narrow a slot number into 0 to 255 before
			// calling. The cast happens at the call site, not here.
			Nettention.Proud.Marshaler.Write(__msg, btGainSlot);
			// The same Common ID is passed to RmiSend along with the finished message. The bool
			// result is returned without being checked, so a failed send is visible only to the
			// caller.
			return RmiSend(remotes, rmiContext, __msg, "", Common.RewardLanePieceAck);
		}
		/// <summary>
		/// Single-host diamond notice. Its payload is one int, i32RemainDiamond, written right
		/// after the ID.
		/// </summary>
		public bool NotifyChangeDiamond(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int i32RemainDiamond)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyChangeDiamond;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, i32RemainDiamond);
			// Wraps the one host into an array: a HostID h becomes {h}, so RmiSend addresses
			// exactly one host through the same array path the other overload uses.
			Nettention.Proud.HostID[] __remoteTemp1 = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remoteTemp1, rmiContext, __msg, "", Common.NotifyChangeDiamond);
		}
		/// <summary>
		/// Array form of the diamond notice with the same payload. The caller's array goes straight
		/// to RmiSend, so one message build serves every listed host instead of one build per host.
		/// </summary>
		public bool NotifyChangeDiamond(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int i32RemainDiamond)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyChangeDiamond;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, i32RemainDiamond);
			return RmiSend(remotes, rmiContext, __msg, "", Common.NotifyChangeDiamond);
		}
		/// <summary>
		/// Hi-Low start reply. The dealer play info is a project type, so it goes through
		/// CMyMarshaler rather than Proud's Marshaler, and that marshaler decides its internal
		/// layout.
		/// </summary>
		public bool MiniGameHiLowStartAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, BKNetworkFrameworkCS.CNetHiLowDelearPlayInfo DelearPlayInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.MiniGameHiLowStartAck;
			__msg.Write(__msgid);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, DelearPlayInfo);
			Nettention.Proud.HostID[] __remoteTemp2 = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remoteTemp2, rmiContext, __msg, "", Common.MiniGameHiLowStartAck);
		}
		/// <summary>
		/// Array counterpart of the start reply. A payload change must be made in both overloads,
		/// or the two would write different layouts under one ID.
		/// </summary>
		public bool MiniGameHiLowStartAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, BKNetworkFrameworkCS.CNetHiLowDelearPlayInfo DelearPlayInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.MiniGameHiLowStartAck;
			__msg.Write(__msgid);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, DelearPlayInfo);
			return RmiSend(remotes, rmiContext, __msg, "", Common.MiniGameHiLowStartAck);
		}
		/// <summary>
		/// Hi-Low play reply carries the gambler play info after the ID, again through
		/// CMyMarshaler. The single-host and array forms differ only in how the target list is
		/// formed.
		/// </summary>
		public bool MiniGameHiLowPlayAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, BKNetworkFrameworkCS.CNetHiLowGamblerPlayInfo GamblerPlayInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.MiniGameHiLowPlayAck;
			__msg.Write(__msgid);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, GamblerPlayInfo);
			Nettention.Proud.HostID[] __remoteTemp3 = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remoteTemp3, rmiContext, __msg, "", Common.MiniGameHiLowPlayAck);
		}
		public bool MiniGameHiLowPlayAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, BKNetworkFrameworkCS.CNetHiLowGamblerPlayInfo GamblerPlayInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.MiniGameHiLowPlayAck;
			__msg.Write(__msgid);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, GamblerPlayInfo);
			return RmiSend(remotes, rmiContext, __msg, "", Common.MiniGameHiLowPlayAck);
		}
		/// <summary>
		/// Writes three ints in the order item key, amount, reward chip. Swapping two arguments at
		/// a call site still compiles, since all three are int, but it sends each value in the
		/// other's slot.
		/// </summary>
		public bool NotifyMiniGameHiLowRewardAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int i32ItemKey, int i32Amount, int i32RewardChip)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyMiniGameHiLowRewardAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, i32ItemKey);
			Nettention.Proud.Marshaler.Write(__msg, i32Amount);
			Nettention.Proud.Marshaler.Write(__msg, i32RewardChip);
			Nettention.Proud.HostID[] __remoteTemp4 = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remoteTemp4, rmiContext, __msg, "", Common.NotifyMiniGameHiLowRewardAck);
		}
		/// <summary>
		/// Array form, with the same three-int order as the single-host form above it.
		/// </summary>
		public bool NotifyMiniGameHiLowRewardAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int i32ItemKey, int i32Amount, int i32RewardChip)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyMiniGameHiLowRewardAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, i32ItemKey);
			Nettention.Proud.Marshaler.Write(__msg, i32Amount);
			Nettention.Proud.Marshaler.Write(__msg, i32RewardChip);
			return RmiSend(remotes, rmiContext, __msg, "", Common.NotifyMiniGameHiLowRewardAck);
		}
		/// <summary>
		/// Use-item-skill reply: a result flag, then the two int IDs i32UsePID and i32EffectID.
		/// </summary>
		public bool NotifyUseItemSkillAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool bResult, int i32UsePID, int i32EffectID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyUseItemSkillAck;
			__msg.Write(__msgid);
			// bResult is written even when it is false, so the payload has the same shape on
			// success and failure and a reader can always read all three fields.
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			Nettention.Proud.Marshaler.Write(__msg, i32UsePID);
			Nettention.Proud.Marshaler.Write(__msg, i32EffectID);
			Nettention.Proud.HostID[] __remoteTemp5 = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remoteTemp5, rmiContext, __msg, "", Common.NotifyUseItemSkillAck);
		}
		/// <summary>
		/// Array form with the identical field sequence, so a reader cannot tell which overload
		/// produced a given message.
		/// </summary>
		public bool NotifyUseItemSkillAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool bResult, int i32UsePID, int i32EffectID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyUseItemSkillAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			Nettention.Proud.Marshaler.Write(__msg, i32UsePID);
			Nettention.Proud.Marshaler.Write(__msg, i32EffectID);
			return RmiSend(remotes, rmiContext, __msg, "", Common.NotifyUseItemSkillAck);
		}
		/// <summary>
		/// Stamina notice pairs an int count with a long time value after the ID.
		/// </summary>
		public bool NotifyChangeStaminaAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int i32RemainStamina, long i64NextRecoveryRemainTime)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyChangeStaminaAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, i32RemainStamina);
			// The overload is chosen by the declared parameter type, so this always uses the long
			// Write. A caller passing an int such as 60 has it widened to 60L, and the long layout
			// is kept.
			Nettention.Proud.Marshaler.Write(__msg, i64NextRecoveryRemainTime);
			Nettention.Proud.HostID[] __remoteTemp6 = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remoteTemp6, rmiContext, __msg, "", Common.NotifyChangeStaminaAck);
		}
		public bool NotifyChangeStaminaAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int i32RemainStamina, long i64NextRecoveryRemainTime)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyChangeStaminaAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, i32RemainStamina);
			Nettention.Proud.Marshaler.Write(__msg, i64NextRecoveryRemainTime);
			return RmiSend(remotes, rmiContext, __msg, "", Common.NotifyChangeStaminaAck);
		}
		/// <summary>
		/// Weekly challenge info: a long time value first, then the whole challenge list in a
		/// single CMyMarshaler call.
		/// </summary>
		public bool NotifyWeeklyChallengeInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long i64NextUpdateRemainTime, System.Collections.Generic.List<BKNetworkFrameworkCS.CNetWeeklyChallenge> listWeeklyChallengeInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyWeeklyChallengeInfo;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, i64NextUpdateRemainTime);
			// The list is handed over as one object. How its count and elements are laid out, and
			// what happens for an empty list, is up to CMyMarshaler.
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listWeeklyChallengeInfo);
			Nettention.Proud.HostID[] __remoteTemp7 = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remoteTemp7, rmiContext, __msg, "", Common.NotifyWeeklyChallengeInfo);
		}
		public bool NotifyWeeklyChallengeInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long i64NextUpdateRemainTime, System.Collections.Generic.List<BKNetworkFrameworkCS.CNetWeeklyChallenge> listWeeklyChallengeInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyWeeklyChallengeInfo;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, i64NextUpdateRemainTime);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listWeeklyChallengeInfo);
			return RmiSend(remotes, rmiContext, __msg, "", Common.NotifyWeeklyChallengeInfo);
		}
		/// <summary>
		/// State notice: the only payload after the ID is the list of challenge states.
		/// </summary>
		public bool NotifyWeeklyChallengeState(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<BKNetworkFrameworkCS.CNetWeeklyChallengeState> listWeeklyChallengeState)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyWeeklyChallengeState;
			__msg.Write(__msgid);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listWeeklyChallengeState);
			Nettention.Proud.HostID[] __remoteTemp8 = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remoteTemp8, rmiContext, __msg, "", Common.NotifyWeeklyChallengeState);
		}
		public bool NotifyWeeklyChallengeState(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<BKNetworkFrameworkCS.CNetWeeklyChallengeState> listWeeklyChallengeState)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyWeeklyChallengeState;
			__msg.Write(__msgid);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listWeeklyChallengeState);
			return RmiSend(remotes, rmiContext, __msg, "", Common.NotifyWeeklyChallengeState);
		}
		/// <summary>
		/// Reward notice: a list of CReward written in one CMyMarshaler call after the ID.
		/// </summary>
		public bool NotifyWeeklyChallengeReward(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<BKNetworkFrameworkCS.CReward> listReward)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyWeeklyChallengeReward;
			__msg.Write(__msgid);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listReward);
			Nettention.Proud.HostID[] __remoteTemp9 = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remoteTemp9, rmiContext, __msg, "", Common.NotifyWeeklyChallengeReward);
		}
		public bool NotifyWeeklyChallengeReward(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<BKNetworkFrameworkCS.CReward> listReward)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyWeeklyChallengeReward;
			__msg.Write(__msgid);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listReward);
			return RmiSend(remotes, rmiContext, __msg, "", Common.NotifyWeeklyChallengeReward);
		}
		/// <summary>
		/// JoinWait has no payload, so the message holds only the RmiID and receiving the call is
		/// the whole signal.
		/// </summary>
		public bool NotifyWeeklyChallengeJoinWait(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyWeeklyChallengeJoinWait;
			__msg.Write(__msgid);
			Nettention.Proud.HostID[] __remoteTemp10 = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remoteTemp10, rmiContext, __msg, "", Common.NotifyWeeklyChallengeJoinWait);
		}
		/// <summary>
		/// Array form with the same empty payload, so several hosts get the same bare notice from
		/// one message.
		/// </summary>
		public bool NotifyWeeklyChallengeJoinWait(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyWeeklyChallengeJoinWait;
			__msg.Write(__msgid);
			return RmiSend(remotes, rmiContext, __msg, "", Common.NotifyWeeklyChallengeJoinWait);
		}
		/// <summary>
		/// Purchase check reply: result flag, purchase token string and error code, in that order.
		/// The token uses Proud's string Write.
		/// </summary>
		public bool BuyCashStepCheckAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool bResult, string strPurchaseToken, int i32ErrorCode)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.BuyCashStepCheckAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			Nettention.Proud.Marshaler.Write(__msg, strPurchaseToken);
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			Nettention.Proud.HostID[] __remoteTemp11 = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remoteTemp11, rmiContext, __msg, "", Common.BuyCashStepCheckAck);
		}
		/// <summary>
		/// Array form of the check reply. Its field order must stay matched with the single-host
		/// form above.
		/// </summary>
		public bool BuyCashStepCheckAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool bResult, string strPurchaseToken, int i32ErrorCode)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.BuyCashStepCheckAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			Nettention.Proud.Marshaler.Write(__msg, strPurchaseToken);
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			return RmiSend(remotes, rmiContext, __msg, "", Common.BuyCashStepCheckAck);
		}
		/// <summary>
		/// The apply reply starts with the same three fields, in the same order, as the check
		/// reply, then adds the total payment int and the repurchase bonus object.
		/// </summary>
		public bool BuyCashStepApplyAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool bResult, string strPurchaseToken, int i32ErrorCode, int i32TotalPayment, BKNetworkFrameworkCS.CRepurchaseBonusInfo cRepurchaseBonunInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.BuyCashStepApplyAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			Nettention.Proud.Marshaler.Write(__msg, strPurchaseToken);
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			Nettention.Proud.Marshaler.Write(__msg, i32TotalPayment);
			// The bonus info goes through CMyMarshaler after every primitive field, so it is
			// always the last item in the payload.
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cRepurchaseBonunInfo);
			Nettention.Proud.HostID[] __remoteTemp12 = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remoteTemp12, rmiContext, __msg, "", Common.BuyCashStepApplyAck);
		}
		/// <summary>
		/// Array form of the apply reply, with the same five-field sequence.
		/// </summary>
		public bool BuyCashStepApplyAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool bResult, string strPurchaseToken, int i32ErrorCode, int i32TotalPayment, BKNetworkFrameworkCS.CRepurchaseBonusInfo cRepurchaseBonunInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.BuyCashStepApplyAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			Nettention.Proud.Marshaler.Write(__msg, strPurchaseToken);
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			Nettention.Proud.Marshaler.Write(__msg, i32TotalPayment);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cRepurchaseBonunInfo);
			return RmiSend(remotes, rmiContext, __msg, "", Common.BuyCashStepApplyAck);
		}
		/// <summary>
		/// Gift box reply: a result flag, then three lists, each written by its own CMyMarshaler
		/// call. dicGiftBoxInfo is declared as a List&lt;CGiftBoxInfo&gt; and goes through the same
		/// list path as the two history lists.
		/// </summary>
		public bool NotifyGiftBoxAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool bResult, System.Collections.Generic.List<BKNetworkFrameworkCS.CGiftBoxInfo> dicGiftBoxInfo, System.Collections.Generic.List<BKNetworkFrameworkCS.CGiftBoxHistory> listSendGiftHistory, System.Collections.Generic.List<BKNetworkFrameworkCS.CGiftBoxHistory> listPesterGiftHistory)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyGiftBoxAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dicGiftBoxInfo);
			// The sent and pestered histories share the CGiftBoxHistory type, so only their
			// position tells them apart. Swapping these two lines would swap their meaning for any
			// reader.
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listSendGiftHistory);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listPesterGiftHistory);
			Nettention.Proud.HostID[] __remoteTemp13 = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remoteTemp13, rmiContext, __msg, "", Common.NotifyGiftBoxAck);
		}
		/// <summary>
		/// Array form of the gift box reply. The four Writes keep the same order as the single-host
		/// form.
		/// </summary>
		public bool NotifyGiftBoxAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool bResult, System.Collections.Generic.List<BKNetworkFrameworkCS.CGiftBoxInfo> dicGiftBoxInfo, System.Collections.Generic.List<BKNetworkFrameworkCS.CGiftBoxHistory> listSendGiftHistory, System.Collections.Generic.List<BKNetworkFrameworkCS.CGiftBoxHistory> listPesterGiftHistory)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyGiftBoxAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dicGiftBoxInfo);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listSendGiftHistory);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listPesterGiftHistory);
			return RmiSend(remotes, rmiContext, __msg, "", Common.NotifyGiftBoxAck);
		}
		/// <summary>
		/// Inserted-gift notice: a result flag, then one gift box entry through CMyMarshaler.
		/// </summary>
		public bool NotifyInsertGift(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool bResult, BKNetworkFrameworkCS.CGiftBoxInfo cGiftBoxInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyInsertGift;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cGiftBoxInfo);
			Nettention.Proud.HostID[] __remoteTemp14 = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remoteTemp14, rmiContext, __msg, "", Common.NotifyInsertGift);
		}
		/// <summary>
		/// Array form of the insert notice, with the same two fields.
		/// </summary>
		public bool NotifyInsertGift(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool bResult, BKNetworkFrameworkCS.CGiftBoxInfo cGiftBoxInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyInsertGift;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cGiftBoxInfo);
			return RmiSend(remotes, rmiContext, __msg, "", Common.NotifyInsertGift);
		}
		/// <summary>
		/// Receive reply: result flag, error code, then the gift index as a long, so large index
		/// values are not cut to int.
		/// </summary>
		public bool GiftBoxRecvAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool bResult, int i32ErrorCode, long i64GiftIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.GiftBoxRecvAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			Nettention.Proud.Marshaler.Write(__msg, i64GiftIdx);
			Nettention.Proud.HostID[] __remoteTemp15 = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remoteTemp15, rmiContext, __msg, "", Common.GiftBoxRecvAck);
		}
		/// <summary>
		/// Array form of the receive reply, with the same three fields in order.
		/// </summary>
		public bool GiftBoxRecvAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool bResult, int i32ErrorCode, long i64GiftIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.GiftBoxRecvAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			Nettention.Proud.Marshaler.Write(__msg, i64GiftIdx);
			return RmiSend(remotes, rmiContext, __msg, "", Common.GiftBoxRecvAck);
		}
		/// <summary>
		/// Send reply: the same first two fields as the receive reply, ending with one history
		/// entry instead of an index.
		/// </summary>
		public bool GiftBoxSendAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool bResult, int i32ErrorCode, BKNetworkFrameworkCS.CGiftBoxHistory cSendGiftHistory)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.GiftBoxSendAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cSendGiftHistory);
			Nettention.Proud.HostID[] __remoteTemp16 = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remoteTemp16, rmiContext, __msg, "", Common.GiftBoxSendAck);
		}
		/// <summary>
		/// Array form of the send reply.
		/// </summary>
		public bool GiftBoxSendAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool bResult, int i32ErrorCode, BKNetworkFrameworkCS.CGiftBoxHistory cSendGiftHistory)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.GiftBoxSendAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cSendGiftHistory);
			return RmiSend(remotes, rmiContext, __msg, "", Common.GiftBoxSendAck);
		}
		/// <summary>
		/// The pester reply has the same shape as the send reply (result, error code and a
		/// CGiftBoxHistory) but its own RmiID. The ID is the only thing that tells the two messages
		/// apart.
		/// </summary>
		public bool GiftBoxPesterAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool bResult, int i32ErrorCode, BKNetworkFrameworkCS.CGiftBoxHistory cPesterGiftHistory)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.GiftBoxPesterAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cPesterGiftHistory);
			Nettention.Proud.HostID[] __remoteTemp17 = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remoteTemp17, rmiContext, __msg, "", Common.GiftBoxPesterAck);
		}
		/// <summary>
		/// Array form of the pester reply, with the same three fields.
		/// </summary>
		public bool GiftBoxPesterAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool bResult, int i32ErrorCode, BKNetworkFrameworkCS.CGiftBoxHistory cPesterGiftHistory)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.GiftBoxPesterAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, bResult);
			Nettention.Proud.Marshaler.Write(__msg, i32ErrorCode);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, cPesterGiftHistory);
			return RmiSend(remotes, rmiContext, __msg, "", Common.GiftBoxPesterAck);
		}
		/// <summary>
		/// Expiry notice: the item ID goes through Proud's Marshaler, while the DateTime goes
		/// through CMyMarshaler, which sets how the date is laid out.
		/// </summary>
		public bool NotifyChangeExpireTimeAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int i32ItemID, System.DateTime dtExpireTime)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyChangeExpireTimeAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, i32ItemID);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dtExpireTime);
			Nettention.Proud.HostID[] __remoteTemp18 = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remoteTemp18, rmiContext, __msg, "", Common.NotifyChangeExpireTimeAck);
		}
		/// <summary>
		/// Array form of the expiry notice, with the same int-then-DateTime order.
		/// </summary>
		public bool NotifyChangeExpireTimeAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int i32ItemID, System.DateTime dtExpireTime)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyChangeExpireTimeAck;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, i32ItemID);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, dtExpireTime);
			return RmiSend(remotes, rmiContext, __msg, "", Common.NotifyChangeExpireTimeAck);
		}
		/// <summary>
		/// Friend state notice, single-host form only. It writes just the friend state list after
		/// the ID.
		/// </summary>
		public bool NotifyWeeklyChallengeFriendState(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<BKNetworkFrameworkCS.CNetWeeklyChallengeFriendState> listWCFriendState)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.NotifyWeeklyChallengeFriendState;
			__msg.Write(__msgid);
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listWCFriendState);
			// Like every single-host form here, it wraps the host into a one-element array before
			// sending.
			Nettention.Proud.HostID[] __remoteTemp19 = new Nettention.Proud.HostID[1] { remote };
			return RmiSend(__remoteTemp19, rmiContext, __msg, "", Common.NotifyWeeklyChallengeFriendState);
		}
		/// <summary>
		/// Sends the cash shop's running events to one host as a single list after the ID.
		/// </summary>
		public bool CashShopEventInfoAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<BKNetworkFrameworkCS.CCashShopEventInfo> listCashShopEventInfo)
		{
			// As in the other calls, a new message takes the core's packet mode before the ID is
			// written.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode() ;
			Nettention.Proud.RmiID __msgid = Common.CashShopEventInfoAck;
			__msg.Write(__msgid);
			// The event list goes through CMyMarshaler, so its count and element layout are
			// decided there rather than in this method.
			BKNetworkFrameworkCS.CMyMarshaler.Write(__msg, listCashShopEventInfo);
			Nettention.Proud.HostID[] __remoteTemp20 = new Nettention.Proud.HostID[1] { remote };
			// The bool from RmiSend is returned as-is, and the caller decides how to handle a
			// failed send.
			return RmiSend(__remoteTemp20, rmiContext, __msg, "", Common.CashShopEventInfoAck);
		}
	}
}
