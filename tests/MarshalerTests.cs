using System;
using System.Collections.Generic;
using BKNetworkFrameworkCS;
using Nettention.Proud;
using Xunit;

/// <summary>
/// BKNetworkFrameworkCS.CMyMarshaler as the generated proxies and stubs use it: the objects go
/// into a Message, the bytes cross as they are, and the other side reads the same values back.
/// </summary>
public class MarshalerTests
{
	static Message Received(Message sent)
	{
		return new Message(new ByteArray(sent.Data.ToArray()));
	}

	[Fact]
	public void LoginDataComesBackEqual()
	{
		CActorInfo actor = new CActorInfo { m_i32PID = 1042, m_i32ActorID = 7, m_strUID = "000001042", m_strNickName = "볼링왕", m_strFacebookUID = null, m_strCountryCode = "KR", m_i32Level = 12, m_i32Exp = 3456, m_i64Chip = 9876543210L, m_i64Cash = 150, m_i32Diamond = 30, m_i32Stamina = 5, m_i32Ticket = 2 };
		List<CAchievementInProgress> progress = new List<CAchievementInProgress>
		{
			new CAchievementInProgress { i32AchievementID = 101, i32Progress = 40 },
			new CAchievementInProgress { i32AchievementID = 205, i32Progress = 3 },
		};
		CActorInfo_Extra extra = new CActorInfo_Extra();
		extra.m_listCompleteAchievement.AddRange(new int[] { 1, 2, 17 });
		extra.m_cPeriodicRewardInfo.btRewardSeq = 4;
		DateTime serverTime = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc);

		// The fields of RequestLoginAck, in its order.
		Message msg = new Message();
		Nettention.Proud.Marshaler.Write(msg, true);
		CMyMarshaler.Write(msg, actor);
		CMyMarshaler.Write(msg, progress);
		CMyMarshaler.Write(msg, serverTime);
		Nettention.Proud.Marshaler.Write(msg, false);
		CMyMarshaler.Write(msg, extra);

		Message received = Received(msg);
		bool bResult, bIsViewAD;
		CActorInfo actorRead;
		List<CAchievementInProgress> progressRead;
		DateTime timeRead;
		CActorInfo_Extra extraRead;
		Nettention.Proud.Marshaler.Read(received, out bResult);
		CMyMarshaler.Read(received, out actorRead);
		CMyMarshaler.Read(received, out progressRead);
		CMyMarshaler.Read(received, out timeRead);
		Nettention.Proud.Marshaler.Read(received, out bIsViewAD);
		CMyMarshaler.Read(received, out extraRead);

		Assert.True(bResult);
		Assert.False(bIsViewAD);
		Assert.Equal(1042, actorRead.m_i32PID);
		Assert.Equal(7, actorRead.m_i32ActorID);
		Assert.Equal("000001042", actorRead.m_strUID);
		Assert.Equal("볼링왕", actorRead.m_strNickName);
		Assert.Null(actorRead.m_strFacebookUID);
		Assert.Equal("KR", actorRead.m_strCountryCode);
		Assert.Equal(12, actorRead.m_i32Level);
		Assert.Equal(3456, actorRead.m_i32Exp);
		Assert.Equal(9876543210L, actorRead.m_i64Chip);
		Assert.Equal(150, actorRead.m_i64Cash);
		Assert.Equal(30, actorRead.m_i32Diamond);
		Assert.Equal(5, actorRead.m_i32Stamina);
		Assert.Equal(2, actorRead.m_i32Ticket);
		Assert.Equal(2, progressRead.Count);
		Assert.Equal(101, progressRead[0].i32AchievementID);
		Assert.Equal(40, progressRead[0].i32Progress);
		Assert.Equal(205, progressRead[1].i32AchievementID);
		Assert.Equal(3, progressRead[1].i32Progress);
		Assert.Equal(serverTime, timeRead);
		Assert.Equal(DateTimeKind.Utc, timeRead.Kind);
		Assert.Equal(new List<int> { 1, 2, 17 }, extraRead.m_listCompleteAchievement);
		Assert.Equal(4, extraRead.m_cPeriodicRewardInfo.btRewardSeq);
		Assert.Equal(received.Data.Count, received.ReadOffset);
	}

	[Fact]
	public void BallPathComesBackEqual()
	{
		// A throw sampled down the lane, positions packed to shorts as BKNetwork packs them.
		List<CNewBowlingVector> path = new List<CNewBowlingVector>();
		for (short i = 0; i < 5; i++)
			path.Add(new CNewBowlingVector { fPosX = (short)(-120 + i * 30), fPosY = 11, fPosZ = (short)(i * 1800) });

		// Each point goes in its own NotifyThrowBallPath: the time line, then the vector.
		Message msg = new Message();
		for (short i = 0; i < path.Count; i++)
		{
			Nettention.Proud.Marshaler.Write(msg, i);
			CMyMarshaler.Write(msg, path[i]);
		}
		CMyMarshaler.Write(msg, (CNewBowlingVector)null);

		Message received = Received(msg);
		for (short i = 0; i < path.Count; i++)
		{
			short timeLine;
			CNewBowlingVector point;
			Nettention.Proud.Marshaler.Read(received, out timeLine);
			CMyMarshaler.Read(received, out point);
			Assert.Equal(i, timeLine);
			Assert.Equal(path[i].fPosX, point.fPosX);
			Assert.Equal(path[i].fPosY, point.fPosY);
			Assert.Equal(path[i].fPosZ, point.fPosZ);
		}
		CNewBowlingVector none;
		CMyMarshaler.Read(received, out none);
		Assert.Null(none);
		Assert.Equal(received.Data.Count, received.ReadOffset);
	}
}
