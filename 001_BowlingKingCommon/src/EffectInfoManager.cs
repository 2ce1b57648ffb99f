/*
 * Loads effect design tables from two cached, decrypted XML resources and answers lookups by
 * effect id or effect group id. Load must run before any lookup: it fills a group table mapping
 * group ids to effect id lists and an effect table mapping ids to EffectInfo records.
 * GetEffectInfos joins the two at query time, and GetFirstEffectInfo and MakeString build on it;
 * MakeString also fills a localized description template with the effects' rate values. One shared
 * instance is created lazily through Instance.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using BowlingKingCommon;

public class EffectInfoManager
{
	#region define
	const string EffectGroupinfo_filename 	= "New_RefEffectGroup.xts";
	const string Effectinfo_filename 		= "New_RefEffect.xts";
	#endregion
	
	#region var
	static private EffectInfoManager s_instance = null;
	
	/// <summary>
	/// Group id to effect ids in file order; an id may name an effect absent from m_DicEffectInfos,
	/// and lookups skip it.
	/// </summary>
	private Dictionary<int, List<int>> 	m_DicEffectGroupInfo = new Dictionary<int, List<int>>();
	private Dictionary<int, EffectInfo> m_DicEffectInfos = new Dictionary<int, EffectInfo>();
	#endregion
	
	#region property
	public static EffectInfoManager Instance
	{
		get
		{
			if ( s_instance == null ) s_instance = new EffectInfoManager();
			return s_instance;
		}
	}
	#endregion

	#region function [ MonoBehaviour ] 
	public EffectInfoManager()
	{
		
	}
	/// <summary>
	/// Both tables are cleared and rebuilt, so calling Load again replaces earlier data; effect
	/// names are translated with whatever DesignDataLocalization holds at that moment.
	/// </summary>
	public void Load()
	{
		LoadEffectGroupInfo();
		LoadEffectInfo();
	}
	#endregion

	#region function [ processs ]
	
	/// <summary>
	/// Loads the effect group info.
	/// </summary>
	void LoadEffectGroupInfo()
	{
		m_DicEffectGroupInfo.Clear();
		
		byte[] arrByte = ResourceManager.Instance.GetCacheData( EffectGroupinfo_filename );
		byte[] decrypted = BraveRix.Galnevex_Xts.Decrypt( arrByte );
		string strData = (Utility.ToString( decrypted ));
		
		TinyXmlReader reader = new TinyXmlReader( strData );
		while(reader.Read())
		{
			if( reader.tagName == "Node" && reader.isOpeningTag )
			{
				// A Node missing either tag keeps 0, so it lands in group 0 or adds effect id 0; a
				// non-numeric value makes Convert.ToInt32 throw.
				int nEffectGroupID = 0; // nEffectGroupID를 임시로 넣어 줌.
				int nEffectID = 0; // nEffectID를 임시로 넣어 줌.
				
				while( reader.Read( "Node" ) )
				{
					if( reader.tagName == "EffectGroupID" && reader.isOpeningTag )
					{
						nEffectGroupID = Convert.ToInt32( reader.content );
					}
					if( reader.tagName == "EffectID" && reader.isOpeningTag )
					{
						nEffectID = Convert.ToInt32( reader.content );
					}
				}
				// Rows sharing a group id append to one list, so a group with three rows gets
				// three effect ids in file order; a repeated effect id is added twice.
				if( ! m_DicEffectGroupInfo.ContainsKey( nEffectGroupID ) )
				{
					m_DicEffectGroupInfo.Add( nEffectGroupID, new List<int>() );
				}
				m_DicEffectGroupInfo[nEffectGroupID].Add( nEffectID );
			}
		}
	}

	/// <summary>
	/// Loads the effect info.
	/// </summary>
	void LoadEffectInfo()
	{
		m_DicEffectInfos.Clear();
		
		byte[] arrByte = ResourceManager.Instance.GetCacheData( Effectinfo_filename );
		byte[] decrypted = BraveRix.Galnevex_Xts.Decrypt( arrByte );
		string strData = (Utility.ToString( decrypted ));
		
		TinyXmlReader reader = new TinyXmlReader( strData );
		while(reader.Read())
		{
			if( reader.tagName == "Node" && reader.isOpeningTag )
			{
				int nEffectID = 0;
				string strName = string.Empty;
				int nUseCnt = 0; 
				int nNumValue = 0;
				int nRateValue = 0;
				int nExecProbrate = 0;
				string strSpriteIconFilename = string.Empty;
				int nSpawnObjectID = 0;
				int nDuration = 0;
				string strDescription = string.Empty;
				
				while( reader.Read( "Node" ) )
				{
					if( reader.tagName == "EffectID" && reader.isOpeningTag )
					{
						nEffectID = Convert.ToInt32( reader.content );
					}
					
					if( reader.tagName == "Name" && reader.isOpeningTag )
					{
						strName = Convert.ToString( reader.content );
						// The stored name is the translated text, not the localization key.
						strName = DesignDataLocalization.Instance.Get( strName );
					}
					
					if( reader.tagName == "UseCnt" && reader.isOpeningTag )
					{
						nUseCnt = Convert.ToInt32( reader.content );
					}
					
					if( reader.tagName == "NumValue" && reader.isOpeningTag )
					{
						nNumValue = Convert.ToInt32( reader.content );
					}
					
					if( reader.tagName == "RateValue" && reader.isOpeningTag )
					{
						nRateValue = Convert.ToInt32( reader.content );
					}
					
					if( reader.tagName == "ExecProbRate" && reader.isOpeningTag )
					{
						nExecProbrate = Convert.ToInt32( reader.content );
					}
					
					if( reader.tagName == "SpriteIconFilename" && reader.isOpeningTag )
					{
						strSpriteIconFilename = Convert.ToString( reader.content );
					}
					
					if( reader.tagName == "SpawnObjectID" && reader.isOpeningTag )
					{
						nSpawnObjectID = Convert.ToInt32( reader.content );
					}
					
					if( reader.tagName == "Duration" && reader.isOpeningTag )
					{
						nDuration = Convert.ToInt32( reader.content );
					}
					
					if( reader.tagName == "Description" && reader.isOpeningTag )
					{
						strDescription = Convert.ToString( reader.content );
					}
				}
				// Dictionary.Add throws ArgumentException when two Nodes share an EffectID, ending
				// the load partway.
				m_DicEffectInfos.Add( nEffectID, new EffectInfo( nEffectID, strName, nUseCnt, nNumValue, nRateValue, nExecProbrate, strSpriteIconFilename, nSpawnObjectID, nDuration, strDescription ) );
			}
		}
	}
	
	/// <summary>
	/// 그룹ID에 해당하는 첫 번째 이펙트 정보를 가져온다.
	/// </summary>
	/// <returns>The first effect info.</returns>
	/// <param name="nGroupID">N group I.</param>
	public EffectInfo GetFirstEffectInfo( int nGroupID )
	{
		// Null when the group is unknown, empty or has no effect found in the effect table;
		// otherwise its first resolvable effect.
		List<EffectInfo> list = GetEffectInfos( nGroupID );
		if( list != null &&  list.Count > 0 )
			return list[0];
		return null;
	}
	
	/// <summary>
	/// Gets the effect info.
	/// </summary>
	/// <returns>The effect info.</returns>
	/// <param name="nID">N I.</param>
	public EffectInfo GetEffectInfo( int nID )
	{
		EffectInfo info = null;
		if( m_DicEffectInfos.TryGetValue( nID, out info ) )
			return info;

		return null;
	}
	
	/// <summary>
	/// 그룹 ID 로 EffectInfo를 리턴 
	/// </summary>
	/// <returns>The effect infos.</returns>
	/// <param name="nGroupId">N group identifier.</param>
	public List<EffectInfo> GetEffectInfos( int nGroupId )
	{
		EffectInfo info = null;
		List<int> list = new List<int>();	// 이펙트id만 저장.

		// Null for an unknown or empty group; otherwise a new list holding the table's own
		// EffectInfo objects, skipping unknown ids, so it can be shorter than the group and
		// callers that change an element change the table entry.
		if( m_DicEffectGroupInfo.TryGetValue( nGroupId, out list ) )
		{
			if(list.Count <= 0)
				return null;
			
			List<EffectInfo> listEffect = new List<EffectInfo>();
			for( int i = 0; i < list.Count ; i++ )
			{
				info = GetEffectInfo( list[i] );
				if( info != null )
				{
					listEffect.Add( info );
				}
			}
			return listEffect;
		}
		return null;
	}
	
	public string MakeString( int nGroupId , string key)
	{
	  return MakeString(GetEffectInfos( nGroupId ), key);
	}

	public string MakeString( List<EffectInfo> listEffect , string key)
	{
		string strDesc = DesignDataLocalization.Instance.Get( key );
		
		// With no effects the localized text is returned as is, placeholders included.
		if( listEffect == null || listEffect.Count <= 0 )
			return strDesc;
		
		for( int i = 0; i < listEffect.Count ; i++ )
		{
			if( listEffect[i] == null )
				continue;

			// Placeholder {i} takes the nRateValue of the list's i-th effect; e.g. "Strike +{0}%
			// for {1} turns" with one effect of rate 15 becomes "Strike +15% for {1} turns" before
			// the cleanup below.
			strDesc = strDesc.Replace( "{"+i+"}", listEffect[i].nRateValue.ToString() );
		}
		
		// 값이 대응이 안되면 0으로 대체
		int nstart = 0;
		int nEnd = 0;
		while( true )
		{
			// Each pass swaps the span from the first "{" to the first "}" for "0", and Replace
			// changes every copy of that span, so "+15% for {1} turns" ends as "+15% for 0 turns";
			// the loop stops once no brace remains.
			nstart = strDesc.IndexOf( "{" );
			nEnd = strDesc.IndexOf( "}" );
			
			if( nstart < 0 || nEnd < 0 )
				break;
			
			strDesc = strDesc.Replace( strDesc.Substring( nstart, nEnd - nstart + 1 ), "0" );
		}
		return strDesc;
	}
	#endregion
}
