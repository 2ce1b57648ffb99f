/*
 * Downloads the asset bundles listed in a catalog and hands out objects from them, or a built-in
 * default from Resources when a bundle is missing. Preload reads the catalog, keeps only the
 * entries for CommonDefine.StoreType, and queues every bundle that is neither loaded nor loading.
 * Each frame, Update starts at most one LoadAssetBundle coroutine while fewer than
 * sametime_load_count_max are running. The coroutine records the finished bundle, or puts the
 * entry back in the queue after an error. LoadProgress and IsLoadComplete compare the catalog
 * against the finished bundles, and GetAsset picks a fallback from the asset ID and the object
 * name.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class DownloadAssetManager : MonoBehaviour 
{
	private const string					downloadassetinfo_filename	= "New_RefDownloadAssetInfo_U5";
	
	/// <summary>
	/// Limits downloads to one at a time.
	/// </summary>
	private const int						sametime_load_count_max 	= 1;
	private int								m_currentLoadCount			= 0;

	// =========================================================
	
	private static DownloadAssetManager		s_instance		= null;

	/// <summary>
	/// Entries waiting for download, handed out in FIFO order by Update.
	/// </summary>
	private Queue<AssetInfo>				m_preloadAssetInfos			= new Queue<AssetInfo>();
	/// <summary>
	/// In-flight requests, kept only so LoadProgress can add their partial progress.
	/// </summary>
	private LinkedList<WWW>					m_currentLoad				= new LinkedList<WWW>();
	
	private Dictionary<string, AssetInfo>	m_dictAssetInfos			= new Dictionary<string, AssetInfo>();
	private Dictionary<string, AssetBundle>	m_dictAssetBundles			= new Dictionary<string, AssetBundle>();
	/// <summary>
	/// IDs whose coroutine is running; Preload and RefreshAssetLoad check these so they never queue
	/// a second download.
	/// </summary>
	private HashSet<string>					m_loadingAssetIDs			= new HashSet<string>();

	/// <summary>
	/// Fallback objects cached by their Resources path, so each default is loaded once.
	/// </summary>
	private Dictionary<string, UnityEngine.Object> m_dicDefaultObj		= new Dictionary<string, UnityEngine.Object>();


	public static DownloadAssetManager Instance
	{
		// Returns null until the component's Awake has run; nothing here creates the component.
		get{ return s_instance; }
	}

	// =========================================================

	void Awake()
	{
		s_instance = this;
	}

	void Update()
	{
		// StartCoroutine runs LoadAssetBundle up to its first yield, so the count rises before the
		// next frame's check.
		if( m_currentLoadCount < sametime_load_count_max && m_preloadAssetInfos.Count > 0 )
		{
			AssetInfo info = m_preloadAssetInfos.Dequeue();
			StartCoroutine( LoadAssetBundle( info ) );
		}
	}
	
	private void LoadInfo()
	{
		m_dictAssetInfos.Clear();

		// Tries the cached encrypted catalog first, then the bundled XML. If neither exists, the
		// catalog stays empty, LoadProgress reports 1 and IsLoadComplete holds while no bundles
		// are loaded.
		byte[] cacheData	= ResourceManager.Instance.GetCacheData( downloadassetinfo_filename + ".xts" );
		byte[] data			= null;
		if(cacheData == null)
		{
			TextAsset handle_default = Resources.Load( "Res/xts/" + downloadassetinfo_filename + ".xml" ) as TextAsset;
			if( handle_default != null )
			{
				data = handle_default.bytes;
			}
			else
			{
				return;
			}
		}
		else
		{
			data = BraveRix.Galnevex_Xts.Decrypt( cacheData );
		}

		TinyXmlReader xml = new TinyXmlReader( Utility.ToString( data ) );
		while(xml.Read())
		{
			if(xml.tagName == "Node" && xml.isOpeningTag)
			{
				string assetID		= string.Empty;
				BraveRix.eStoreType	eOSType		= BraveRix.eStoreType.eStoreType_Android;
				string url			= string.Empty;
				int version			= 0;

				while(xml.Read("Node"))
				{
					if(xml.tagName == "AssetId"	&& xml.isOpeningTag)	assetID = System.Convert.ToString( xml.content );
					// A node without an OSType tag keeps the Android default.
					if(xml.tagName == "OSType"	&& xml.isOpeningTag)	eOSType = (BraveRix.eStoreType)System.Convert.ToInt32( xml.content );
					if(xml.tagName == "Url"		&& xml.isOpeningTag)	url		= System.Convert.ToString( xml.content );
					if(xml.tagName == "Version"	&& xml.isOpeningTag)	version = System.Convert.ToInt32( xml.content );
				}
				
				// Entries for other stores are dropped. Two entries with the same assetID for this
				// store make Add throw.
				if( eOSType == CommonDefine.StoreType )
					m_dictAssetInfos.Add( assetID, new AssetInfo( assetID, url, version ) );
			}
		}
	}
	
	public void Preload()
	{
		LoadInfo();

		// Rebuilt from scratch, so calling Preload again does not duplicate entries. The queue
		// follows the dictionary's enumeration order.
		m_preloadAssetInfos.Clear();
		foreach( AssetInfo asset in m_dictAssetInfos.Values )
		{
			if( m_dictAssetBundles.ContainsKey( asset.assetID ) == false && m_loadingAssetIDs.Contains( asset.assetID ) == false )
				m_preloadAssetInfos.Enqueue( asset );
		}
	}
	
	/// <summary>
	/// Queues one catalog entry ahead of Preload's order when it is not loaded, loading or already
	/// queued; IDs missing from the catalog are ignored.
	/// </summary>
	public void RefreshAssetLoad( string assetID )
	{
		// 이미 다운되었다면 패스
		if( m_dictAssetBundles.ContainsKey( assetID ) == true || m_loadingAssetIDs.Contains( assetID ) )
			return;

		foreach( AssetInfo asset in m_dictAssetInfos.Values )
		{
			if( assetID.Equals( asset.assetID ) )
			{
				// AssetInfo does not override Equals, so Contains compares instances by reference.
				if( m_preloadAssetInfos.Contains(asset) == false )
					m_preloadAssetInfos.Enqueue( asset );
					
				break;
			}   
		}
	}
	
	public bool IsAsset( string assetID )
	{
		// A bundle still downloading counts as absent.
		return m_dictAssetBundles.ContainsKey( assetID );
	}
	
	public T GetAssetNotDefalut<T>( string assetID, string name ) where T : UnityEngine.Object
	{
		// Same bundle lookup as GetAsset, but returns null instead of a default.
		if( (m_dictAssetBundles.ContainsKey( assetID ) == true) && (m_dictAssetBundles[assetID] != null) )
		{
			System.Object result = m_dictAssetBundles[assetID].LoadAsset( name );
			if(result != null)
				return result as T;
		}
		
		return null;
	}
	
	public T GetAsset<T>( string assetID, string name ) where T : UnityEngine.Object
	{
		AssetBundle assetBundle = null;
		// A name found in the bundle but not of type T returns null without trying a default.
		if( m_dictAssetBundles.TryGetValue( assetID, out assetBundle ) && assetBundle != null )
		{
			System.Object result = assetBundle.LoadAsset( name );
			if(result != null)
				return result as T;
		}

		// default asset.
		UnityEngine.Object unityObj		= null;

		// Defaults are chosen by assetID first and then by substrings of name. Any path that
		// reaches the end gets null.
		if( assetID == "Ball" )
		{
			if( name.Contains( "icon" ) )
			{
				// Ball icon names containing "_iconeffect" fall through to the final null.
				if( name.Contains( "_iconeffect" ) == false )
				{
					if( m_dicDefaultObj.TryGetValue( "OffLine/Ball/DefaultBallIcon", out unityObj ) )
					{
						return unityObj as T;
					}
					else
					{
						unityObj = Resources.Load( "OffLine/Ball/DefaultBallIcon" ) as Texture;
						m_dicDefaultObj.Add( "OffLine/Ball/DefaultBallIcon", unityObj );
						return unityObj as T;
					}
				}
			}
			else
			{
				string strPath = "OffLine/Ball/DefaultBall";
				// Random.Range(0, 2) on ints gives 0 or 1, so roughly half of the calls for names
				// other than "Ball_1" get DefaultBall2.
				if( name.Contains( "Ball_1" ) == false )
				{
					int nRand = UnityEngine.Random.Range( 0, 2 );  
					if( nRand > 0 )
					{
						strPath = "OffLine/Ball/DefaultBall2";
					}		
				}

				if( m_dicDefaultObj.TryGetValue( strPath, out unityObj ) )
				{
					return unityObj as T;
				}
				else
				{
					unityObj = Resources.Load( strPath ) as GameObject;
					m_dicDefaultObj.Add( strPath, unityObj );
					return unityObj as T;
				}
			}
		}
		else if( assetID == "Pin" )
		{
			// "_info" is tested first, so a name containing both "_info" and "icon" gets
			// DefaultPin_info.
			if( name.Contains( "_info" ) )
			{
				if( m_dicDefaultObj.TryGetValue( "OffLine/Pin/DefaultPin_info", out unityObj ) )
				{
					return unityObj as T;
				}
				else
				{
					unityObj = Resources.Load( "OffLine/Pin/DefaultPin_info" ) as GameObject;
					m_dicDefaultObj.Add( "OffLine/Pin/DefaultPin_info", unityObj );
					return unityObj as T;
				}
			}
			else if( name.Contains( "icon" ) )
			{
				if( name.Contains( "_fullicon" ) )
				{
					if( m_dicDefaultObj.TryGetValue( "OffLine/Pin/DefaultPin_FullIcon", out unityObj ) )
					{
						return unityObj as T;
					}
					else
					{
						unityObj = Resources.Load( "OffLine/Pin/DefaultPin_FullIcon" ) as Texture;
						m_dicDefaultObj.Add( "OffLine/Pin/DefaultPin_FullIcon", unityObj );
						return unityObj as T;
					}
				}
				else
				{
					if( m_dicDefaultObj.TryGetValue( "OffLine/Pin/DefaultPin_Icon", out unityObj ) )
					{
						return unityObj as T;
					}
					else
					{
						unityObj = Resources.Load( "OffLine/Pin/DefaultPin_Icon" ) as Texture;
						m_dicDefaultObj.Add( "OffLine/Pin/DefaultPin_Icon", unityObj );
						return unityObj as T;
					}
				}
			}			
			else if( name.Contains( "shopimage" ) )  
			{
				// Pin shop images share the full-icon texture; names that also contain "icon" were
				// already handled above.
				if( m_dicDefaultObj.TryGetValue( "OffLine/Pin/DefaultPin_FullIcon", out unityObj ) )
				{
					return unityObj as T;
				}
				else
				{
					unityObj = Resources.Load( "OffLine/Pin/DefaultPin_FullIcon" ) as Texture;
					m_dicDefaultObj.Add( "OffLine/Pin/DefaultPin_FullIcon", unityObj );
					return unityObj as T;
				}
			}
			else
			{
				if( m_dicDefaultObj.TryGetValue( "OffLine/Pin/DefaultPin", out unityObj ) )
				{
					return unityObj as T;
				}
				else
				{
					unityObj = Resources.Load( "OffLine/Pin/DefaultPin" ) as GameObject;
					m_dicDefaultObj.Add( "OffLine/Pin/DefaultPin", unityObj );
					return unityObj as T;
				}
			}
		}
		else if( assetID == "Lane" )
		{
			// The lane branches mirror the pin ones, except that the final lane default is loaded
			// as a Texture.
			if( name.Contains( "icon" ) )
			{
				if( name.Contains( "_fullicon" ) )
				{
					if( m_dicDefaultObj.TryGetValue( "OffLine/Lane/DefaultLane_FullIcon", out unityObj ) )
					{
						return unityObj as T;
					}
					else
					{
						unityObj = Resources.Load( "OffLine/Lane/DefaultLane_FullIcon" ) as Texture;
						m_dicDefaultObj.Add( "OffLine/Lane/DefaultLane_FullIcon", unityObj );
						return unityObj as T;
					}
				}
				else
				{
					if( m_dicDefaultObj.TryGetValue( "OffLine/Lane/DefaultLane_Icon", out unityObj ) )
					{
						return unityObj as T;
					}
					else
					{
						unityObj = Resources.Load( "OffLine/Lane/DefaultLane_Icon" ) as Texture;
						m_dicDefaultObj.Add( "OffLine/Lane/DefaultLane_Icon", unityObj );
						return unityObj as T;
					}
				}
			}
			else
			{
				if( name.Contains( "shopimage" ) )
				{
					if( m_dicDefaultObj.TryGetValue( "OffLine/Lane/DefaultLane_ShopImage", out unityObj ) )
					{
						return unityObj as T;
					}
					else
					{
						unityObj = Resources.Load( "OffLine/Lane/DefaultLane_ShopImage" ) as Texture;
						m_dicDefaultObj.Add( "OffLine/Lane/DefaultLane_ShopImage", unityObj );
						return unityObj as T;
					}
				}
				else
				{
					if( m_dicDefaultObj.TryGetValue( "OffLine/Lane/DefaultLane", out unityObj ) )
					{
						return unityObj as T;
					}
					else
					{
						unityObj = Resources.Load( "OffLine/Lane/DefaultLane" ) as Texture;
						m_dicDefaultObj.Add( "OffLine/Lane/DefaultLane", unityObj );
						return unityObj as T;
					}
				}
			}
		}
		else if( name == "stage" )
		{
			// These name tests use exact equality and apply to every assetID other than Ball, Pin
			// and Lane. A "Hurdle" request named "bar", for example, gets DefaultBar.
			if( m_dicDefaultObj.TryGetValue( "OffLine/Stage/DefaultStage", out unityObj ) )
			{
				return unityObj as T;
			}
			else
			{
				unityObj = Resources.Load( "OffLine/Stage/DefaultStage" ) as GameObject;							
				m_dicDefaultObj.Add( "OffLine/Stage/DefaultStage", unityObj );
				return unityObj as T;
			}
		}
		else if( name == "emblem" )
		{
			string strPath = "OffLine/Stage/TutorialEmblem";
			// Only asset IDs containing "Stage_LosAngeles" get the tutorial emblem; all others get
			// DefaultEmblem.
			if( assetID.Contains( "Stage_LosAngeles" ) == false )
			{
				strPath = "OffLine/Stage/DefaultEmblem";				
			}

			if( m_dicDefaultObj.TryGetValue( strPath, out unityObj ) )
			{
				return unityObj as T;
			}
			else
			{
				unityObj = Resources.Load( strPath ) as Texture;							
				m_dicDefaultObj.Add( strPath, unityObj );
				return unityObj as T;
			}
		}
		else if( name == "flagicon" || name == "subcategory" )
		{			
			string strPath = "OffLine/Stage/DefaultEmblem";
			if( m_dicDefaultObj.TryGetValue( strPath, out unityObj ) )
			{
				return unityObj as T;
			}
			else
			{
				unityObj = Resources.Load( strPath ) as Texture;							
				m_dicDefaultObj.Add( strPath, unityObj );
				return unityObj as T;
			}
		}
		else if( name == "bar" )
		{
			if( m_dicDefaultObj.TryGetValue( "OffLine/Stage/DefaultBar", out unityObj ) )
			{
				return unityObj as T;
			}
			else
			{
				unityObj = Resources.Load( "OffLine/Stage/DefaultBar" ) as Texture;							
				m_dicDefaultObj.Add( "OffLine/Stage/DefaultBar", unityObj );
				return unityObj as T;
			}
		}
		else if( name == "smallbar" )
		{
			if( m_dicDefaultObj.TryGetValue( "OffLine/Stage/DefaultSmallBar", out unityObj ) )
			{
				return unityObj as T;
			}
			else
			{
				unityObj = Resources.Load( "OffLine/Stage/DefaultSmallBar" ) as Texture;							
				m_dicDefaultObj.Add( "OffLine/Stage/DefaultSmallBar", unityObj );
				return unityObj as T;
			}
		}
		else if( assetID == "Hurdle" )
		{
			string strPath = "OffLine/HurdleSet/" + name;
			if( m_dicDefaultObj.TryGetValue( strPath, out unityObj ) )
			{
				return unityObj as T;
			}
			else
			{
				// Unlike the other branches, a hurdle is cached only when found, so a missing one
				// is tried again on every call and returns null.
				unityObj = Resources.Load( strPath ) as GameObject;							
				if( unityObj != null )
				{
					m_dicDefaultObj.Add( strPath, unityObj );
					return unityObj as T;
				}
			}
		}

		return null;
    }

	// =========================================================

	private IEnumerator LoadAssetBundle( AssetInfo info )
	{
		// Both marks are set before the first yield so Update, Preload and RefreshAssetLoad see
		// this bundle as busy.
		m_currentLoadCount ++ ;
		m_loadingAssetIDs.Add( info.assetID );

		// Unity keys its cache on URL and version, so raising Version in the catalog forces a
		// fresh download.
		WWW www = WWW.LoadFromCacheOrDownload( info.url, info.version );
		m_currentLoad.AddLast( www );
		yield return www;
		
		if(www != null && string.IsNullOrEmpty(www.error))
		{
			m_dictAssetBundles.Add (info.assetID, www.assetBundle);
			m_currentLoad.Remove( www );
		}
		else if( www != null )
		{
			m_currentLoad.Remove( www );
			// A failed entry goes back in the queue and Update starts it again, which repeats
			// until it succeeds.
			m_preloadAssetInfos.Enqueue( info );
		}

		// Runs after success or failure alike for any ID containing "Pin".
		if( info.assetID.Contains( "Pin" ) )
			BowlingPinAssetManager.Instance.Reset();

		m_loadingAssetIDs.Remove( info.assetID );
		m_currentLoadCount--;
	}

	// =========================================================
	// property
	// =========================================================

	public bool IsLoadComplete
	{
		get
		{
			// Bundles stay in m_dictAssetBundles across LoadInfo calls, so the counts can match
			// only when every catalog entry has loaded.
			return m_dictAssetInfos.Count == m_dictAssetBundles.Count;
		}
	}

	public float LoadProgress
	{
		get
		{
			if(m_dictAssetInfos.Count == 0)
				return 1.0f;

			// Each finished bundle counts 1 and each running request adds its fraction. With four
			// entries, one done and one at 0.5, the result is 1.5 / 4 = 0.375.
			float totalCount = m_dictAssetInfos.Count;
			float currentCount = m_dictAssetBundles.Count;
	
			foreach( WWW item in m_currentLoad )
				currentCount += item.progress;
			
			return Mathf.Clamp01( currentCount / totalCount );
		}
	}

	// =========================================================
	// AssetInfo
	// =========================================================
	private class AssetInfo
	{
		public string assetID;
		public string url;
		public int version;

		/// <summary>
		/// Plain data holder for one catalog entry: bundle ID, download URL and cache version.
		/// </summary>
		public AssetInfo(string _assetID, string _url, int _version)
		{
			assetID = _assetID;
			url		= _url;
			version	= _version;
		}
	}
}
