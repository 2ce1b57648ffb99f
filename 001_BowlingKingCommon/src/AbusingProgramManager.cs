/*
 * Detects cheating tools and rooted devices, and reports them through BKNetwork. Load fills a list
 * of program names from a cached table. HackSystemCheck later starts a coroutine that compares
 * each running process name against that list. RootingCheck probes fixed file paths on its own.
 * Load has to run before HackSystemCheck for any name to match; with an empty list the scan still
 * walks every process but never reports.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

using BowlingKingCommon;

public class AbusingProgramManager : MonoBehaviourObject 
{
	private static AbusingProgramManager s_instance;
	private List<string> m_listAbusingProgramNames = new List<string>();

	public static AbusingProgramManager Instance
	{
		get
		{
			if( null == s_instance )
			{
				// The host GameObject is marked DontDestroyOnLoad, so the name list and any
				// running scan survive scene changes.
				GameObject go = new GameObject("AbusingProgramManager");
				DontDestroyOnLoad(go);
				s_instance = go.AddComponent<AbusingProgramManager>();
			}
			return s_instance;
		}
	}

	/// <summary>
	/// Each "Node" contributes the content of its last opening "AbusingProgramList" tag. The list
	/// is never cleared, so repeated calls only add names not yet present.
	/// </summary>
	public void Load()
	{
		byte[] data_block = ResourceManager.Instance.GetCacheData( "New_RefAbusingProgramList.xts" );
		byte[] decrypt_data = BraveRix.Galnevex_Xts.Decrypt( data_block );
		TinyXmlReader xmlReader = new TinyXmlReader( Utility.ToString(decrypt_data ) );
		while( xmlReader.Read() )
		{		
			if( xmlReader.tagName.Equals("Node") && xmlReader.isOpeningTag )
			{
				// A Node with no AbusingProgramList tag leaves this empty, and string.Empty is
				// then stored once like any other name.
				string strAbusingProgramName = string.Empty;				
				while( xmlReader.Read("Node") )
				{
					if( !xmlReader.isOpeningTag )
						continue;
						
					if( xmlReader.tagName.Equals("AbusingProgramList") )
					{
						strAbusingProgramName = System.Convert.ToString(xmlReader.content);
					}
				}

				if( false == m_listAbusingProgramNames.Contains( strAbusingProgramName ) )
				{
					m_listAbusingProgramNames.Add( strAbusingProgramName );
				}
			}
		}
	}

	public bool RootingCheck()
	{
		string[] SuperuserNames = new string[]{
			"/sbin/su",
			"/system/su",
			"/system/sbin/su",
			"/system/xbin/su",
			"/data/data/com.noshufou.android.su",
			"/system/app/Superuser.apk",
			"/system/bin/su",
			"/data/local/xbin/su",
			"/data/local/bin/su",
			"/system/sd/xbin/su",
			"/system/bin/failsafe/su",
			"/data/local/su",
			"/su/bin/su"
		};

		bool rootingCheck = false;
		// The loop stops at the first path that exists; one hit is enough to report.
		for( int i = 0; i < SuperuserNames.Length; ++i )
		{
			if( File.Exists(SuperuserNames[i]) )
			{
				rootingCheck = true;
				break;
			}
		}

		if( rootingCheck )
		{
			List<string> abusingListString = new List<string>();
			abusingListString.Add( "Rooting user" );
			
			// Reports with mode value 255, the single entry "Rooting user" and true as the last
			// argument, while the process scan passes false.
			BKNetwork.Instance.NotifyDetectAbusingApplication( 255, abusingListString, true );
			return true;
		}
		return false;
	}

	public void StartPinPosCheck(BowlingPins pins)
	{
		if( null == pins )
			return;

		if( !pins.ValidPinPos() )
		{
		}
	}

	//매 경기 시작시 조작프로그램 검사	

	public void HackSystemCheck( CommonDefine.GameMode game_mode)
	{
		// Nothing is scanned for a new install still in the beginner tutorial while the current
		// mode is 0, or for an account with fewer than three games played.
		if( ((int)GameManager.Instance.CurrentGameMode == 0 ) &&
			AccountManager.Instance.IsNewInstaller == true &&
		    AccountManager.Instance.ClearBeginnerTutorial == false )
			return ;

		if( AccountManager.Instance.AllGamePlayCount < 3 )
			return;
		
		// Stopping first cancels a scan still in progress, so at most one coroutine from this
		// component runs at a time.
		StopAllCoroutines();
		StartCoroutine( AppCheckCoroutine(game_mode) );
	}

	private IEnumerator AppCheckCoroutine( CommonDefine.GameMode game_mode )
	{
		// A mode with no mapping ends the coroutine before any process is read. A Matching100
		// stage turns the two battle modes into their pin-expansion variants.
		eGameMode mode = eGameMode.None;
		switch( game_mode )
		{
		case CommonDefine.GameMode.OneOnOne:				mode = eGameMode.NormalBattle;						if( StageManager.Instance.EqualStageType( CommonDefine.StageType.Matching100 ) ){ mode = eGameMode.PinExpansionBattle; } break;
		case CommonDefine.GameMode.PlayWithFriends:			mode = eGameMode.FriendBattle;						if( StageManager.Instance.EqualStageType( CommonDefine.StageType.Matching100 ) ){ mode = eGameMode.PinExpansionBattle_Friend; } break;
		case CommonDefine.GameMode.TrickShot:				mode = eGameMode.TrickShotBattle;					break;
		case CommonDefine.GameMode.TrickShotPlayWithFriends:mode = eGameMode.TrickShotBattle_Friend;			break;
		case CommonDefine.GameMode.Tournament:				mode = eGameMode.Tournament;						break;
		case CommonDefine.GameMode.Single:					mode = eGameMode.WeeklyChallenge;					break;
		case CommonDefine.GameMode.MinigameJackpotKing:		mode = eGameMode.JackpotKing;						break;
		case CommonDefine.GameMode.MinigameRolltheBall:		mode = eGameMode.BowlingRush;						break;
		default:
			yield break;
		}



		List<string> appNames = new List<string>();
		string proc_name = string.Empty;
		Process[] procs = Process.GetProcesses();
		if( null != procs && procs.Length > 0 )
		{
			int length = procs.Length;
			// The yield at the end of each iteration checks one process per frame, so the scan
			// takes as many frames as there are processes.
			for(int i = 0; i < length; ++i )
			{
				// Any exception on one process skips that process and the scan continues.
				try
				{
					proc_name = procs[i].ProcessName;
					// The comparison is exact and case-sensitive. The break records at most one
					// name per process, but two matching processes add the same name twice.
					for( var j = 0 ; j < m_listAbusingProgramNames.Count; ++j )
					{
						if( proc_name.Equals( m_listAbusingProgramNames[j] ) )
						{
							appNames.Add( m_listAbusingProgramNames[j] );
							break;
						}
					}
				}
				catch
				{

				}
				yield return null;
			}
		}
			
		if( appNames.Count > 0 )
		{
			BKNetwork.Instance.NotifyDetectAbusingApplication( (byte)mode, appNames, false );
		}
	}


}
