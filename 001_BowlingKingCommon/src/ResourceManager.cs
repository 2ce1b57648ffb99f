/*
 * Keeps a resource version number per server type and downloads patch files into the temporary
 * cache one at a time. ProcessPatch fills a queue and starts a loop: PatchFile asks WWWManager for
 * the head file, and CallbackLoadComplete saves and dequeues it, then calls PatchFile again. When
 * the queue is empty, EndPatch stores the new version for the chosen server and writes that
 * server's version file. GetCacheData then serves a downloaded file from the cache, or the bundled
 * copy under Resources if there is none.
 */
using System;
using System.IO;
using UnityEngine;
using System.Collections.Generic;

public class ResourceManager
{
    /// <summary>
    /// These are the names of the per-server version files, not PlayerPrefs keys:
    /// GetVersionFilePath joins them onto the temporary cache path.
    /// </summary>
    private const string playerprefs_Review_resourceversion = "Review_rv"; // review
    private const string playerprefs_Real_resourceversion = "Real_rv"; // real
	private const string playerprefs_Dev_resourceversion = "Dev_rv"; // 개발서버

    /// <summary>
    /// Target version of the patch in progress; it is copied into the matching server's version
    /// only when the queue empties.
    /// </summary>
    private int m_iCurrentPatchVersion = 0;
	private int m_iPatchFileCount = 0;
    /// <summary>
    /// Files still to download; the head is the one being fetched, and it is removed only after it
    /// has been saved.
    /// </summary>
    private Queue<string> m_qPatchFiles;
    private bool m_isPatching = false;
    private const string ext_zip = ".zip";
    private const string ext_xts = ".xts";

    private int m_iResourceReviewVersion = 0;
    private int m_iResourceRealVersion = 0;
	private int m_iResourceDevVersion = 0;
	private BraveRix.eServerType m_serverType = BraveRix.eServerType.eServerType_Real;
	private Dictionary<string, byte[]> m_dictXtsCache = new Dictionary<string, byte[]>();


    private static ResourceManager m_instance = null;
    public static ResourceManager Instance
    {
        get
        {
            if( m_instance == null )
            {
                m_instance = new ResourceManager();
            }

            return m_instance;
        }
    }

    /// <summary>
    /// Reads the stored versions from disk, so the first access to Instance does this read once for
    /// the run.
    /// </summary>
    public ResourceManager()
    {
		LoadVersionFile();
    }

    public void ResetVersion()
    {
        // Sets the in-memory defaults only; nothing reaches disk until EndPatch saves a version.
        m_iResourceReviewVersion = 71;
        m_iResourceRealVersion = 228;
		m_iResourceDevVersion = 0;
    }

    public int ResourceReviewVersion
    {
        get { return m_iResourceReviewVersion; }
    }

    public int ResourceRealVersion
    {
        get { return m_iResourceRealVersion; }
    }

	public int ResourceDevVersion
	{
		get { return m_iResourceDevVersion; }
	}

    public bool IsPatching
    {
        get { return m_isPatching; }
    }

    public float PatchProcess
    {
        get
        {
            if( m_iPatchFileCount == 0 )
            {
                return 1.0f;
            }
            else
            {
                // Fraction of files already saved: with 4 files and 1 still queued this gives 1 -
                // 1/4 = 0.75.
                return 1.0f - ( (float)m_qPatchFiles.Count / (float)m_iPatchFileCount );
            }
        }
    }

	/// <summary>
	/// Replaces any earlier queue; the call returns at once and the downloads go on through
	/// WWWManager callbacks.
	/// </summary>
	public void ProcessPatch(BraveRix.eServerType serverType, int patchVersion, string[] files)
    {
        m_serverType = serverType;
        m_iCurrentPatchVersion = patchVersion;
		m_iPatchFileCount = files.Length;
		m_qPatchFiles = new Queue<string>( files );
        StartPatch();
    }
    
    // 저장된 리소스 버전 읽어오기
	private void LoadVersionFile()
    {
		//Review
		string path = GetVersionFilePath (BraveRix.eServerType.eServerType_Review);
		if( System.IO.File.Exists( path ) )
		{
			byte[] bytes =  System.IO.File.ReadAllBytes(path);
			// The file holds the version as decimal text; Convert.ToInt32 throws if the text is
			// not a number.
			m_iResourceReviewVersion = Convert.ToInt32 ( Utility.ToString( bytes ) );
		}
		else
		{
			// No stored file yet, so the built-in default for this server is used.
			m_iResourceReviewVersion = 71;
		}

		//Real
		path = GetVersionFilePath (BraveRix.eServerType.eServerType_Real);
		if( System.IO.File.Exists( path ) )
		{
			byte[] bytes =  System.IO.File.ReadAllBytes(path);
			m_iResourceRealVersion = Convert.ToInt32 ( Utility.ToString( bytes ) );
		}
		else
		{
			m_iResourceRealVersion = 228;
		}

		//Dev
		path = GetVersionFilePath (BraveRix.eServerType.eServerType_Dev);
		if( System.IO.File.Exists( path ) )
		{
			byte[] bytes =  System.IO.File.ReadAllBytes(path);
			m_iResourceDevVersion = Convert.ToInt32 ( Utility.ToString( bytes ) );
		}
		else
		{
			m_iResourceDevVersion = 0;
		}
    }

    private void SaveVersionFile( BraveRix.eServerType eServerType )
    {
		int nowVersion = 0;
		if( eServerType == BraveRix.eServerType.eServerType_Review )
		{
			nowVersion = m_iResourceReviewVersion;
		}
		else if( eServerType == BraveRix.eServerType.eServerType_Real )
		{
			nowVersion = m_iResourceRealVersion;
		}
		else
		{
			nowVersion = m_iResourceDevVersion;
		}

		string path = GetVersionFilePath(eServerType);
        byte[] value = Utility.ToByteArray( Convert.ToString( nowVersion ) );
        // FileMode.Create truncates the earlier file, so it holds only the latest number.
        FileStream fs = new FileStream(path, FileMode.Create);
		if( fs != null )
		{
			fs.Write(value, 0, value.Length);
			fs.Close();
		}
    }

    private void PatchFile()
    {
        if( m_qPatchFiles.Count > 0 )
        {
            // Peek, not Dequeue: the file stays queued until CallbackLoadComplete has saved it.
            string file = m_qPatchFiles.Peek();
            WWWManager.Instance.LoadWWWAsync( file, CallbackLoadComplete );
        }
        else
        {
            EndPatch();
        }
    }

    private void NextFile()
    {
        if ( m_qPatchFiles.Count == 0 )
            EndPatch();
        else
            m_qPatchFiles.Dequeue();
    }

    private void StartPatch()
    {
        if( m_qPatchFiles.Count == 0 )
        {
            // An empty list returns here without setting m_isPatching and without recording
            // patchVersion, because EndPatch is never reached.
            return;
        }

        m_isPatching = true;

        PatchFile();
    }

    private void EndPatch()
    {
        m_isPatching = false;

		// Any type other than Review or Real is treated as Dev, the same as in GetVersionFileName.
		if( m_serverType == BraveRix.eServerType.eServerType_Review )
		{
			m_iResourceReviewVersion = m_iCurrentPatchVersion;
		}
		else if( m_serverType == BraveRix.eServerType.eServerType_Real )
		{
			m_iResourceRealVersion = m_iCurrentPatchVersion;
		}
		else
		{
			m_iResourceDevVersion = m_iCurrentPatchVersion;
		}

		SaveVersionFile( m_serverType );
    }

    private bool SaveCurrentPatchFile( byte[] bytes )
    {
        string file = m_qPatchFiles.Peek();
        // Only the file name is kept, so the download lands at the top of the cache folder, which
        // is where GetCacheData looks for it by name.
        string fileName = Path.GetFileName( file );

        bool bResult = false;
        string path = Path.Combine( Application.temporaryCachePath, fileName );
        try
        {
            FileStream fs = new FileStream( path, FileMode.Create );
			if( fs != null )
			{
				fs.Write( bytes, 0, bytes.Length );
				fs.Close();
			}

            bResult = true;
        }
        catch
        {
            bResult = false;
        }

        return bResult;
    }

    private string GetVersionFilePath(BraveRix.eServerType eServerType )
	{
		string path = GetVersionFileName (eServerType);

		return Path.Combine( Application.temporaryCachePath, path );
    }

	private string GetVersionFileName(BraveRix.eServerType eServerType)
	{
		//버전 파일이 달라짐
		if( eServerType == BraveRix.eServerType.eServerType_Review )
		{
			return playerprefs_Review_resourceversion;
		}
		else if( eServerType == BraveRix.eServerType.eServerType_Real )
		{
			return playerprefs_Real_resourceversion;
		}

		return playerprefs_Dev_resourceversion;
	}

    private void CallbackLoadComplete( WWWManager.WWWObject wwwObject )
    {
        // A failed download or save skips NextFile, so the next PatchFile requests the same head
        // file again; a success dequeues it and moves on.
        if( WWWManager.IsSuccessWWWObject( wwwObject ) == true )
        {
            if( SaveCurrentPatchFile( wwwObject.www.bytes ) == true )
            {
                NextFile();
            }
        }

        PatchFile();
    }

    public byte[] GetCacheData(string filePath)
    {
        string file = Path.Combine(Application.temporaryCachePath, filePath);
        // A patched copy in the cache takes precedence over the bundled one.
        if( File.Exists(file) )
        {
            return System.IO.File.ReadAllBytes(file);
        }
        else
        {
            // Resources.Load paths omit the extension, so "New_RefBSpos.xts" is looked up as
            // Res/xts/New_RefBSpos.
            filePath = Path.GetFileNameWithoutExtension(filePath);
            file = Path.Combine("Res/xts/", filePath);

			var ta = (Resources.Load(file) as TextAsset);
            return ta.bytes;
        }
    }
}
