/*
 * Keeps popups to at most one showing per day for each DailyLocation key. Open runs only when the
 * player is logged in to Facebook. It first drops counts left over from an earlier day, then tests
 * the location's conditions and opens either the friend-invite list or the stamina-send popup.
 * After a popup opens, it raises that location's count and writes both the count table and the day
 * number to PlayerPrefs. Init should run before Open so that counts saved earlier in the same day
 * are loaded and respected.
 */
using UnityEngine;
using System.Collections.Generic;

using MiniJSON;

using System;

public class DailyPopupUI : MonoBehaviour
{
	private static DailyPopupUI			s_instance = null;

	private int							m_nHistoryDayCount = 0;

	private const string playerpref_HistoryDayCount		= "playerpref_HistoryDayCount";
	private const string playerprefs_ShowPossibleCount	= "playerprefs_DayShowPossibleCount";

	private const string 				json_key		= "key";
	private const string 				json_value		= "value";

	/// <summary>
	/// Maps a DailyLocation value, stored as int, to how many times its popup opened on the day
	/// held in m_nHistoryDayCount.
	/// </summary>
	private Dictionary<int, int>		m_dictDayCount	= new Dictionary<int, int>();

	//--------------------------------------------------------------

	public static DailyPopupUI Instance
	{
		// Creates a new GameObject named "DailyPopupUI" carrying this component when none exists
		// yet; Awake also assigns s_instance, so a component placed in a scene becomes the
		// instance too.
		get
		{
			if( null == s_instance )
			{
				s_instance = new GameObject("DailyPopupUI").AddComponent<DailyPopupUI>();
			}
			return s_instance;
		}
	}

	public PanelPopupInviteFriendsList panelInviteFriendsList
	{
		get
		{
			return PrefabManager.Instance.panelInviteFriendsList;
		}
	}

	//--------------------------------------------------------------

	private void Awake()
	{
		s_instance = this;
	}

	/// <summary>
	/// 하루 1회 노출하는 팝업은 여기서 담당함
	/// </summary>

	public void Open( CommonDefine.DailyLocation eDailyLocation )
	{
		if( FacebookManager.Instance.IsLoggedIn )
		{
			// Runs before the checks so that counts from an earlier day never block today's popup.
			UpdateHistoryDayCount();

			bool	isChecked 	= false;

			if( (int)eDailyLocation == (int)CommonDefine.DailyLocation.Lobby )
			{
				// The lobby invite needs an unused daily slot and three account counters that pass
				// UIUtility.IsConditionValueOk with the arguments shown.
				if( IsDayShowPossible( (int)eDailyLocation )										&& 
					UIUtility.IsConditionValueOk( AccountManager.Instance.ConnectCount, 4 ) 		&& 
					UIUtility.IsConditionValueOk( AccountManager.Instance.GamePlayCount, 3 )		&& 
					UIUtility.IsConditionValueOk( AccountManager.Instance.DailyInviteCnt, 0, 19 )
					)
				{
					// good
					InviteFriendManager.Instance.OpenInviteFriend( null );
					isChecked = true;
				}
			}
			else if( eDailyLocation == CommonDefine.DailyLocation.Challenge1 )
			{
				// 요청할 수 있는 항목
				if( IsDayShowPossible( (int)eDailyLocation )		&& 
					UIUtility.IsConditionValueOk( AccountManager.Instance.ConnectCount, 2 ) 	&& 
					CheckCanSendReqStamina() && CheckCanSendReqStaminaFriend()
				)
				{
					// good
					PopupUI.Instance.OpenSendStaminaPopup();
					isChecked = true;
				}
				// 친구 초대
				else if( IsDayShowPossible( (int)CommonDefine.DailyLocation.Challenge2)		&& 
					UIUtility.IsConditionValueOk( AccountManager.Instance.ConnectCount, 2 ) 					&& 
					UIUtility.IsConditionValueOk( AccountManager.Instance.DailyInviteCnt, 0, 19 )				&&
					CheckCanSendReqStaminaFriend() == false
				)
				{
					// good
					InviteFriendManager.Instance.OpenInviteFriend( null );

					isChecked = true;

					// Rewritten so the count below lands under Challenge2, which leaves the
					// Challenge1 stamina slot unused for later that day.
					eDailyLocation = CommonDefine.DailyLocation.Challenge2; 
				}
				
			}

			// Counts only grow; IsDayShowPossible rejects any count above 0, so each key opens at
			// most once per day.
			if( isChecked ) 
			{
				if( m_dictDayCount.ContainsKey( (int)eDailyLocation ) )
				{
					m_dictDayCount[(int)eDailyLocation] = m_dictDayCount[(int)eDailyLocation] + 1;
				}
				else
				{
					m_dictDayCount.Add( (int)eDailyLocation, 1 );
				}

				Save();
			}
		}
	}

	/// <summary>
	/// Without this call, Open starts from an empty record and can show a popup that was already
	/// shown earlier today.
	/// </summary>
	public void Init()
	{
		LoadDayCount();
	}


	private void LoadDayCount()
	{
		m_dictDayCount.Clear();

		m_nHistoryDayCount = PlayerPrefs.GetInt( playerpref_HistoryDayCount );
		int nToday = Utility.DayCount();
		// A stored day that differs from today discards the saved counts and blanks the stored
		// string. Only the string is written here; the day number is written on the next Save.
		if( m_nHistoryDayCount != nToday)
		{
			m_nHistoryDayCount = nToday;

			PlayerPrefs.SetString( playerprefs_ShowPossibleCount, string.Empty );
			m_dictDayCount.Clear();
		}
		else
		{
			string strDayShowPossibleCount = PlayerPrefs.GetString( playerprefs_ShowPossibleCount, string.Empty );

			if( ! string.IsNullOrEmpty( strDayShowPossibleCount ) )
			{
				// Expects the JSON array of {key, value} objects that Save writes. Convert.ToInt32
				// accepts whatever numeric type the parser returns.
				List<System.Object> listObjJson = (List<System.Object>)Json.Deserialize( strDayShowPossibleCount );
				foreach( System.Object i in listObjJson )
				{
					var	entry = (Dictionary<string, System.Object>)i;

					int nKey	= Convert.ToInt32( entry[json_key] );
					int nValue	= Convert.ToInt32( entry[json_value] );

					m_dictDayCount.Add( nKey, nValue );
				}
			}
		}
	}

	private void Save()
	{
		List<System.Object> list = new List<System.Object>();

		foreach( var item in m_dictDayCount )
		{
			var entry = new Dictionary<string, System.Object>();
		
			entry.Add( json_key, item.Key );
			entry.Add( json_value, item.Value );
		
			list.Add( entry );
		}

		// The day is saved next to the counts so LoadDayCount can tell whether they belong to
		// today.
		PlayerPrefs.SetInt( playerpref_HistoryDayCount, m_nHistoryDayCount );
		PlayerPrefs.SetString( playerprefs_ShowPossibleCount, Json.Serialize( list ) );
	}


	private void UpdateHistoryDayCount()
	{
		int nToday = Utility.DayCount();
		if( m_nHistoryDayCount != nToday)
		{
			m_dictDayCount.Clear();		// 날짜가 지난 시점이므로 기록을 지워주면 됨
			m_nHistoryDayCount = nToday;
		}
	}

	
	// 요청할  친구가 있는지 확인함
	bool CheckCanSendReqStamina()
	{
		// 서로 4개 넘으면 FBLobbyUI에서 팝업되지 않도록 헤야 함
		if( GiftBoxManager.Instance.DicStaminaSendHistory.Count 	< ShardConfigInfo.Instance.DailyMaxSend ||
			GiftBoxManager.Instance.DicStaminaPesterHistory.Count	< ShardConfigInfo.Instance.DailyMaxSend
		)
		{
			// True while either history is under DailyMaxSend. For example, with a limit of 5,
			// five sends and two requests still return true.
			return true;
		}

		return false;
	}

	/// <summary>
	/// Skips friends who are not accepted or not logged in to Facebook. Returns true at the first
	/// remaining friend who can be sent stamina or asked for it; an empty list gives false.
	/// </summary>
	bool CheckCanSendReqStaminaFriend()
	{
		int nCount = FriendManager.Instance.FriendInfos.Count;
		for(int i = 0; i < nCount; ++i)
		{
			FriendInfo fi = FriendManager.Instance.FriendInfos[i];
			if( fi.isAccept == false ) continue;
			if( fi.isFacebookLogin == false ) continue;

			if( GiftBoxManager.Instance.CanSendStamina( fi.uid ) || GiftBoxManager.Instance.CanReqStamina( fi.uid ) )
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// A missing key leaves nHistoryCount at 0, so a location never shown today counts as possible.
	/// </summary>
	bool IsDayShowPossible( int nID )
	{
		int nHistoryCount = 0;
		m_dictDayCount.TryGetValue( nID, out nHistoryCount );

		if( nHistoryCount > 0 )
		{
			return false;
		}

		return true;
	}
}
