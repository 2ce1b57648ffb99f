/*
 * Holds the account level and grade tables and answers lookups on them. Load reads two cached .xts
 * tables and runs each through BraveRix.Galnevex_Xts.Decrypt and TinyXmlReader. It fills one
 * dictionary keyed by level and one keyed by grade, then loads the two default profile textures.
 * Every getter depends on Load having run, and for a missing key returns a fixed fallback instead
 * of throwing. It is a plain class singleton, not a component, created on first Instance access.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using BowlingKingCommon;

public class AccountInfoManager
{	
	private const string defaultProfilePath	= "Common/ProfileBlank";
	private const string defaultFacebookProfilePath	= "Common/DefaultFacebook";
	private const string levelinfo_filename	= "New_RefActorLevelInfo.xts";
	private const string gradeinfo_filename	= "New_RefActorGrade.xts";
	
	class LevelInfo {
		public LevelInfo( int _id, int _level, int _maxExp, int _levelUpChip, int _levelUpCash, int _levelUpTicket, int _bonusReward ) {
			id = _id;
			level = _level;
			maxExp = _maxExp;
			levelUpChipValue = _levelUpChip;
			levelUpCash = _levelUpCash;
			levelUpTicket = _levelUpTicket;
			bonusReward = _bonusReward;
		}

		/// <summary>
		/// With the A/B flag on, the stored chip reward is scaled by ABTest_LevelUp_RewardPercent.
		/// A remainder of 50 or more past a hundred rounds up, and a smaller remainder is kept as
		/// is. Example: 1000 at 1.25 gives 1250, remainder 50, so 1300; 1000 at 1.125 gives 1125,
		/// remainder 25, which stays 1125.
		/// </summary>
		public int levelUpChip
		{
			get {
				int retValue = levelUpChipValue;
				if( ABTestManager.Instance.GetRewardLevelup )
				{
					retValue = (int)(retValue * ShardConfigInfo.Instance.ABTest_LevelUp_RewardPercent);
					if( (retValue % 100) >= 50 )
					{
						retValue = (retValue/100) * 100 + 100;
					}
				}
				return retValue;
			}
		}

		public int id;
		public int level;
		public int maxExp;
		public int levelUpChipValue;
		public int levelUpCash;
		public int levelUpTicket;
		public int bonusReward;
	}

	class GradeInfo {
		public GradeInfo( int _id, string _name, CommonDefine.UserGrade _grade, long _minChip, long _maxChip, int _recommendstage )
		{
			id = _id;
			name = _name;
			grade = _grade;
			minChip = _minChip;
			maxChip = _maxChip;
			recommendstage = _recommendstage;
		}
		public int id;
		public string name;
		public CommonDefine.UserGrade grade;
		public long minChip;
		public long maxChip;
		public int   recommendstage;
	}		
	
	/// <summary>
	/// Keyed by Level, not by ID.
	/// </summary>
	private Dictionary<int , LevelInfo> m_dictLevelInfo = new Dictionary<int, LevelInfo>();
	private Dictionary<CommonDefine.UserGrade, GradeInfo> m_dictGradeInfo = new Dictionary<CommonDefine.UserGrade, GradeInfo>();
	private Texture2D m_texDefaultProfile;
	private Texture2D m_texDefaultFacebookProfile;
		
	private static AccountInfoManager s_instance;
	public static AccountInfoManager Instance
	{
		get
		{
			if( s_instance == null )
			{
				s_instance = new AccountInfoManager();
			}
			return s_instance;
		}
	}
		
	public void Load()
	{
		LoadLevelInfo();
		LoadGradeInfo();
		LoadDefaultProfile();
	}

	public void LoadDefaultProfile() {
		m_texDefaultProfile = (Texture2D)Resources.Load(defaultProfilePath);
		m_texDefaultFacebookProfile = (Texture2D)Resources.Load(defaultFacebookProfilePath);
	}

	private void LoadLevelInfo()
	{
		// Clearing first makes a second Load replace the table instead of adding to it.
		m_dictLevelInfo.Clear();
			
		// New_RefActorLevelInfo.xts
		byte[] data_block = ResourceManager.Instance.GetCacheData( levelinfo_filename );
		byte[] decrypt_data = BraveRix.Galnevex_Xts.Decrypt( data_block );
		TinyXmlReader xmlReader = new TinyXmlReader( Utility.ToString(decrypt_data ) );
		while( xmlReader.Read() )
		{        		
			if( xmlReader.tagName.Equals("Node") && xmlReader.isOpeningTag )
			{
				int id = 0;
				int level = 0;
				int maxExp = 0;
				int levelUpChip = 0;
				int levelUpCash = 0;
				int levelUpTicket = 0;
				// Defaults to 1 when a node has no Bonus_Check, which GetNextBonusRewardLevel
				// treats as no bonus.
				int bonusReward = 1;
				
				while( xmlReader.Read("Node") )
				{
					if( xmlReader.tagName.Equals("ID") && xmlReader.isOpeningTag )
					{
						id = System.Convert.ToInt32( xmlReader.content );
					}					
					if( xmlReader.tagName.Equals("Level") && xmlReader.isOpeningTag )
					{
						level = System.Convert.ToInt32( xmlReader.content );
					}
					if( xmlReader.tagName.Equals("CurLevelMaxExp") && xmlReader.isOpeningTag )
					{
						maxExp = System.Convert.ToInt32( xmlReader.content );
					}
					if( xmlReader.tagName.Equals("Reward_Chip") && xmlReader.isOpeningTag )
					{
						levelUpChip = System.Convert.ToInt32( xmlReader.content );
					}
					if( xmlReader.tagName.Equals("Reward_Gold") && xmlReader.isOpeningTag )
					{
						levelUpCash = System.Convert.ToInt32( xmlReader.content );
					}
					if( xmlReader.tagName.Equals("Reward_Ticket") && xmlReader.isOpeningTag )
					{
						levelUpTicket = System.Convert.ToInt32( xmlReader.content );
					}
					if( xmlReader.tagName.Equals("Bonus_Check") && xmlReader.isOpeningTag )
					{
						bonusReward = System.Convert.ToInt32( xmlReader.content );
					}
				}
				// Dictionary.Add throws ArgumentException if two nodes share a Level. Tags missing
				// from a node keep the defaults above.
				m_dictLevelInfo.Add( level, new LevelInfo(id, level, maxExp, levelUpChip, levelUpCash, levelUpTicket, bonusReward) );
			}
		}		
	}		

	// New_RefActorGrade.xts : 등급별 칩 구간
	private void LoadGradeInfo()
	{
		m_dictGradeInfo.Clear();
		byte[] decrypt_data = BraveRix.Galnevex_Xts.Decrypt( ResourceManager.Instance.GetCacheData( gradeinfo_filename ) );
		TinyXmlReader xmlReader = new TinyXmlReader( Utility.ToString(decrypt_data ) );
		while( xmlReader.Read() )
		{
			if( xmlReader.tagName.Equals("Node") && xmlReader.isOpeningTag )
			{
				int id = 0;
				string name = string.Empty;
				CommonDefine.UserGrade grade = CommonDefine.UserGrade.Invalid;
				long minChip = 0;
				long maxChip = 0;
				int recommendstage = 0;
				while( xmlReader.Read("Node") )
				{
					if( !xmlReader.isOpeningTag ) continue;
					switch( xmlReader.tagName )
					{
					case "ID":				id = System.Convert.ToInt32( xmlReader.content ); break;
					case "Name":			name = System.Convert.ToString( xmlReader.content ); break;
					case "Grade":			grade = (CommonDefine.UserGrade)System.Convert.ToInt32( xmlReader.content ); break;
					case "MinChip":			minChip = System.Convert.ToInt64( xmlReader.content ); break;
					case "MaxChip":			maxChip = System.Convert.ToInt64( xmlReader.content ); break;
					case "RecommendStage":	recommendstage = System.Convert.ToInt32( xmlReader.content ); break;
					}
				}
				// The indexer lets a later node with the same Grade replace an earlier one. A node
				// without a Grade tag is stored under Invalid.
				m_dictGradeInfo[grade] = new GradeInfo( id, name, grade, minChip, maxChip, recommendstage );
			}
		}
	}

	// 가진 칩으로 도달한 가장 높은 등급 (표가 비면 Bronze)
	public CommonDefine.UserGrade GetGradeByChip( long chip )
	{
		// Relies on enum order: among grades whose minChip the chip reaches, the largest enum
		// value wins. Example: grades A < B with minChip 1000 and 5000; chip 3000 yields A, and
		// chip 5000 yields B.
		CommonDefine.UserGrade result = CommonDefine.UserGrade.Bronze;
		foreach( GradeInfo info in m_dictGradeInfo.Values )
		{
			if( chip >= info.minChip && info.grade > result )
				result = info.grade;
		}
		return result;
	}

	public string GetGradeName( CommonDefine.UserGrade grade )
	{
		GradeInfo info;
		if( !m_dictGradeInfo.TryGetValue( grade, out info ) )
			return grade.ToString();
		// The Name field is used as a localization key for DesignDataLocalization.
		return DesignDataLocalization.Instance.Get( info.name );
	}

	public string GetGradeSpriteName( CommonDefine.UserGrade grade )
	{
		return "Grade" + grade.ToString();
	}

	public long GetGradeMinChip( CommonDefine.UserGrade grade )
	{
		GradeInfo info;
		if( !m_dictGradeInfo.TryGetValue( grade, out info ) )
			return 0;
		return info.minChip;
	}

	public int GetGradeRecommandStage( CommonDefine.UserGrade grade )
	{
		GradeInfo info;
		if( !m_dictGradeInfo.TryGetValue( grade, out info ) )
			return 0;
		return info.recommendstage;
	}

	// from 등급 0 ~ to 등급 1 : 등급마다 같은 간격, 등급 안에서는 다음 등급까지의 칩 비율
	public float GetGradeGauge01( long chip, CommonDefine.UserGrade from, CommonDefine.UserGrade to )
	{
		if( to <= from )
			return 1f;
		// Example: min chips for from, from+1 and from+2 are 0, 1000 and 3000, with to = from+2.
		// Chip 2000 completes the first step and gets (2000-1000)/(3000-1000) = 0.5 of the second,
		// so 1.5 / 2 = 0.75. A grade missing from the table reads as minChip 0, so a missing next
		// grade counts as a full step.
		float step = 0f;
		for( CommonDefine.UserGrade grade = from; grade < to; grade++ )
		{
			long min = GetGradeMinChip( grade );
			long next = GetGradeMinChip( grade + 1 );
			if( chip >= next )
			{
				step += 1f;
				continue;
			}
			if( chip > min && next > min )
				step += (float)(chip - min) / (next - min);
			// The loop stops at the first grade not yet completed, so later steps add nothing.
			break;
		}
		return Mathf.Clamp01( step / ((int)to - (int)from) );
	}

	public int GetLevelMaxExp( int level )
	{
		LevelInfo levelInfo;
		if( !m_dictLevelInfo.TryGetValue( level, out levelInfo) )
		{
			// An unknown level reports 1 rather than 0.
			return 1;
		}
		return levelInfo.maxExp;
	}	

	public int GetLevelRewardBonus( int level )
	{
		LevelInfo levelInfo;
		if( !m_dictLevelInfo.TryGetValue( level, out levelInfo) )
		{
			return 1;
		}
		return levelInfo.bonusReward;
	}
	
	public int GetNextBonusRewardLevel( int level )
	{
		// Walks upward only through consecutive levels in the table, and the first gap ends the
		// search with 0. Comparing the int bonusReward with 1.999f means any value of 2 or more
		// marks a bonus level.
		int searchLevel = level + 1;
		while ( true ) {			
			LevelInfo levelInfo;
			if( !m_dictLevelInfo.TryGetValue( searchLevel, out levelInfo) ) {
				break;
			}
			if ( levelInfo.bonusReward > 1.999f ) {
				return searchLevel;
			}
			searchLevel++;
		}
		return 0;
	}
	
	public void GetLevelUpReward( int level, out int chip, out int cash, out int ticket )
	{
		LevelInfo levelInfo;
		if( !m_dictLevelInfo.TryGetValue( level, out levelInfo) )
		{
			chip = 0;
			cash = 0;
			ticket =0;
		}
		else
		{
			// Reads through the levelUpChip property, so the A/B scaling applies here.
			chip = levelInfo.levelUpChip;
			cash = levelInfo.levelUpCash;
			ticket = levelInfo.levelUpTicket;
		}	
	}	
	
	private static string FlagPath( string countryPath ) {
		return "Flag/" + countryPath.ToLower();
	}
	public static Texture LoadFlagTexture( string countryPath )
	{
		Texture2D texFlag = (Texture2D)Resources.Load( FlagPath( countryPath ) );
		// Falls back to the "none" flag, and still returns null if that resource is missing too.
		if( texFlag == null )
			texFlag = (Texture2D)Resources.Load( FlagPath( "none") );		
		return texFlag;
	}	

	public Texture2D DefaultProfileTexture
	{
		get
		{
			return m_texDefaultProfile;
		}
	}

	public Texture2D DefaultFacebookProfileTexture
	{
		get
		{
			return m_texDefaultFacebookProfile;
		}
	}
}
