/// <summary>
/// Effect values for one item; what the two value fields mean depends on the effect, as noted on
/// each.
/// </summary>
public class EffectInfo
{
	public int 		nEffectID;
	public string 	strName;						// 아이템 이름 
	public string 	strDescription		= string.Empty;	// 아이템 설명
	public int 		nUseCnt;						// 사용시 카운트 처리
	public int 		nNumValue;						// 아이템 사용시 적용 값 1 (회복 스태미나 수치, 코인 파워업 시간 등)
	public int 		nRateValue;						// 아이템 사용시 적용 값 2 (사용 코인 낱개개수, 스태미나 파워업 퍼센테이지 수치 등)
	public int 		nExecProbRate;					// 아이템 발동 확률
	public string 	strSpriteIconFileName;			// 아이템 아이콘 파일 이름
	public int		nSpawnObjectID;					// 아이템 생성 오브젝트 아이디
	public int		nDuration;						// 지속 시간


	/// <summary>
	/// Field-by-field copy; a field added to the class must be added here too, or copies lose it.
	/// </summary>
	public EffectInfo( EffectInfo _EffectInfo )
	{ 
		nEffectID = _EffectInfo.nEffectID;
		strName = _EffectInfo.strName;
		nUseCnt = _EffectInfo.nUseCnt; 
		nNumValue = _EffectInfo.nNumValue;
		nRateValue = _EffectInfo.nRateValue;
		nExecProbRate = _EffectInfo.nExecProbRate;
		strSpriteIconFileName = _EffectInfo.strSpriteIconFileName;
		nSpawnObjectID = _EffectInfo.nSpawnObjectID;
		nDuration = _EffectInfo.nDuration;
		strDescription = _EffectInfo.strDescription;
	}

	/// <summary>
	/// Argument order follows the fields, except that the description comes last.
	/// </summary>
	public EffectInfo( int _id, string _name, int _UseCnt, int _NumValue, int _RateValue, int _ExecProbRate, string _SpriteIconFileName, int _SpawnObjectID, int _Duration, string _strDescription )
	{
		nEffectID = _id;
		strName = _name;
		nUseCnt = _UseCnt; 
		nNumValue = _NumValue;
		nRateValue = _RateValue;
		nExecProbRate = _ExecProbRate;
		strSpriteIconFileName = _SpriteIconFileName;
		nSpawnObjectID = _SpawnObjectID;
		nDuration = _Duration;
		strDescription = _strDescription;
	}
}
