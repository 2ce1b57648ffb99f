using UnityEngine;
using System.Collections.Generic;
using BowlingKingCommon;

/// <summary>
/// Per-player lists of effect infos, so use counts can change during play without editing the
/// shared table.
/// </summary>
public class EffectManager
{


	#region var
	static private EffectManager s_instance = null;
	
	private Dictionary<int, List<EffectInfo>> 	m_DicEffectInfo = new Dictionary<int, List<EffectInfo>>();
	
	#endregion
	
	#region property
	public static EffectManager Instance
	{
		get
		{
			if ( s_instance == null ) s_instance = new EffectManager();
			return s_instance;
		}
	}
	#endregion
	
	
	#region function [ 유틸 ]
	/// <summary>
	/// Gets the type of Effect ID에 의한 사용 타입.
	/// </summary>
	/// <returns>The type of the use.</returns>
	/// <param name="i32EffectID">I32 effect I.</param>
	public static eEffectUseType GetUseType( int i32EffectID )
	{
		// Effect IDs pack types into decimal digits; for 1234567, use type = 34567 / 10000 = 3,
		// skill type = 4567 / 100 = 45, action type = 234567 / 100000 = 2.
		return (eEffectUseType) ( ( i32EffectID % 100000  ) / 10000 );
	}
	
	/// <summary>
	/// Gets the type of the effect ID에 의한 skill타입.
	/// </summary>
	/// <returns>The skill type.</returns>
	/// <param name="i32EffectID">I32 effect I.</param>
	public static eEffectSkillType GetSkillType( int i32EffectID )
	{
		// Skill type is two digits, the thousands and hundreds places, so 0 to 99 for non-negative
		// IDs.
		return (eEffectSkillType) ( ( i32EffectID % 10000  ) / 100 );
	}
	
	/// <summary>
	/// Gets the type of the action.
	/// </summary>
	/// <returns>The action type.</returns>
	/// <param name="i32EffectID">I32 effect I.</param>
	public static eEffectActionType GetActionType( int i32EffectID )
	{
		return (eEffectActionType) ( ( i32EffectID % 1000000  ) / 100000 );
	}
	#endregion
	
	#region function [ processs ]
	/// <summary>
	/// Init this instance.
	/// </summary>
	public void Init()
	{
		// Call between matches; otherwise SetInGameSkill keeps appending to the previous lists.
		foreach ( KeyValuePair<int, List<EffectInfo> > pair in m_DicEffectInfo )
		{
			pair.Value.Clear();
		}
		m_DicEffectInfo.Clear();
	}
	
	/// <summary>
	/// 스킬 설정
	/// </summary>
	/// <param name="nPID">N P identifier.</param>
	/// <param name="nEffectGroupID">N effect group I.</param>
	public void SetInGameSkill( int nPID, int nEffectGroupID )
	{
		// Each call appends new EffectInfo objects built from the table entries; calling twice for
		// the same player and group adds the effects twice.
		List<EffectInfo> list =  EffectInfoManager.Instance.GetEffectInfos( nEffectGroupID );
		int nCount = list != null ? list.Count : 0;
		if( nCount > 0 )
		{
			// 플레이어id에 해당하는 skill 리스트가 없으면 만들어 준다.
			if( ! m_DicEffectInfo.ContainsKey( nPID ) )
				m_DicEffectInfo.Add( nPID, new List<EffectInfo>() );
			
			
			for( int i = 0; i < nCount; i++ )
			{
				m_DicEffectInfo[nPID].Add( new EffectInfo( list[i] ) ); 
			}
		}
	}
	
	/// <summary>
	/// 스킬 가져오기
	/// </summary>
	/// <returns>The in game skill group.</returns>
	/// <param name="nPID">N P identifier.</param>
	public List<EffectInfo> GetInGameSkillGroup( int nPID )
	{
		// Returns the stored list itself, so changes made by the caller change this player's
		// skills.
		if( m_DicEffectInfo.ContainsKey( nPID ) )
			return m_DicEffectInfo[nPID];
		return null;
	}
	
	
	/// <summary>
	/// 그룹에서 타입에 해당하는 스킬 정보를 가져오자.
	/// </summary>
	/// <returns>The in game skill.</returns>
	/// <param name="nPID">N P identifier.</param>
	/// <param name="eType">E type.</param>
	public EffectInfo GetInGameSkill( int nPID, eEffectSkillType eType )
	{
		List<EffectInfo> list = new List<EffectInfo>();
		if( m_DicEffectInfo.TryGetValue( nPID, out list ) )
		{
			int nCount = list.Count;
			for( int i = 0; i < nCount; i++ )
			{
				if( list[i] == null )
					continue;
				
				// The first match wins, in the order groups were added for the player.
				if( GetSkillType( list[i].nEffectID ) != eType )
					continue;
				
				return list[i];
			}
		}
		return null;
	}
	
	/// <summary>
	/// 이펙트 Ex_: gt_StrikeChance,__sk_ExtraRoll_Add_1,__sk_MyTurn_Score_Rush_30_2
	/// ->실제로 스킬이 동작 할 수 있는 횟수 제한이 있어 이를 반영하기 위해 사용 횟수 설정
	/// </summary>
	/// <param name="nPID">N P identifier.</param>
	/// <param name="nEffectID">N effect I.</param>
	/// <param name="nCount">N count.</param>
	public void SetInGameSkillCount( int nPID, int nEffectID, int nCount )
	{
		List<EffectInfo> list = new List<EffectInfo>();
		if( m_DicEffectInfo.TryGetValue( nPID, out list ) )
		{
			int nCount2 = list.Count;
			for( int i = 0; i < nCount2; i++ )
			{
				if( list[i] == null )
					continue;
		
				if( list[i].nEffectID != nEffectID )
					continue;
				
				// Every matching entry is updated, not just the first; an unknown player or effect
				// changes nothing.
				list[i].nUseCnt = nCount;
			}
		}
	}
	
	/// <summary>
	/// 이펙트 ex_: gt_StrikeChance,__sk_ExtraRoll_Add_1,__sk_MyTurn_Score_Rush_30_2
	/// -> 실제로 스킬이 동작 할 수 있는 횟수 제한이 있어 이를 반영하기 위해 사용 횟수 가져오기
	/// </summary>
	/// <returns>The in game skill count.</returns>
	/// <param name="nPID">N P identifier.</param>
	/// <param name="nEffectID">N effect I.</param>
	public int GetInGameSkillCount( int nPID, int nEffectID)
	{
		List<EffectInfo> list = new List<EffectInfo>();
		if( m_DicEffectInfo.TryGetValue( nPID, out list ) )
		{
			int nCount = list.Count;
			for( int i = 0; i < nCount; i++ )
			{
				if( list[i] == null )
					continue;
				
				if( list[i].nEffectID != nEffectID )
					continue;
				
				return list[i].nUseCnt;
			}
		}
		// 0 also means unknown player or effect, which cannot be told apart from a used-up skill.
		return 0;
	}
	#endregion
}
