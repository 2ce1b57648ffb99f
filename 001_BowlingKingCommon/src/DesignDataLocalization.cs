/*
 * Holds the localized strings of the design data in one table per language, keyed by string key.
 * Load clears and rebuilds the tables from a cached file that is decrypted and parsed as XML. Each
 * Node element supplies a Key and one text per language. Get looks a key up in the table named by
 * Localization.language, and GetEnglish always uses "English". Both return the key itself when the
 * table or the key is absent, and both turn each two-character "\n" sequence into a real newline.
 * Until Load runs, every lookup returns its key.
 */
using UnityEngine;
using System.Collections.Generic;

public class DesignDataLocalization
{
	private const string					datalocalizationinfo_filename	= "New_RefDataLocalization.xts";
	
	private static DesignDataLocalization	s_instance						= null;
	
	/// <summary>
	/// The outer key is a language name such as "Korean"; the inner dictionary maps a string key to
	/// its text in that language.
	/// </summary>
	Dictionary<string, Dictionary<string, string>>	m_dictDataLocalization	= new Dictionary<string, Dictionary<string, string>>();
	
	//--------------------------------------------------------------
	
	public static DesignDataLocalization Instance
	{
		get
		{
			if ( null == s_instance )
			{
				s_instance = new DesignDataLocalization();
			}
			return s_instance;
		}
	}
	
	//--------------------------------------------------------------

	public void Load()
	{
		LoadDataLocalizationInfo();
	}
	
	/// <summary>
	/// Same lookup as Get, but fixed to the English table whatever the current language is.
	/// </summary>
	public string GetEnglish( string key )
	{
		if( m_dictDataLocalization.ContainsKey( "English" ) == false )
			return key;
		
		string value;
		if( m_dictDataLocalization[ "English" ].TryGetValue( key, out value ) != false )
			return value.Replace( "\\n", "\n" );
		
		return key;
	}

	public string Get( string key )
	{
		// Must match one of the names added at the end of LoadDataLocalizationInfo exactly; any
		// other value makes Get return the key unchanged.
		string language = Localization.language;
		
		if( m_dictDataLocalization.ContainsKey( language ) == false )
			return key;
		
		string value;
		// A node that lacked this language's tag stored string.Empty, so Get then returns an empty
		// string rather than the key.
		if(m_dictDataLocalization[language].TryGetValue(key, out value))
			return value.Replace("\\n", "\n");
		
		return key;
	}
	
	// =========================================================
	// private
	// =========================================================
	
	private void LoadDataLocalizationInfo()
	{
		// The language tables are attached only after the whole file is parsed. If parsing throws,
		// lookups keep falling back to keys.
		m_dictDataLocalization.Clear();
		byte[] cacheData	= ResourceManager.Instance.GetCacheData( datalocalizationinfo_filename );
		byte[] data			= BraveRix.Galnevex_Xts.Decrypt( cacheData );
		TinyXmlReader xml	= new TinyXmlReader( Utility.ToString( data ));
		
		Dictionary<string, string> _dictEnglish			= new Dictionary<string, string>();
		Dictionary<string, string> _dictKorean			= new Dictionary<string, string>();
		Dictionary<string, string> _dictFrench			= new Dictionary<string, string>();
		Dictionary<string, string> _dictGerman			= new Dictionary<string, string>();
		Dictionary<string, string> _dictRussian			= new Dictionary<string, string>();
		Dictionary<string, string> _dictSpanish			= new Dictionary<string, string>();
		Dictionary<string, string> _dictItalian			= new Dictionary<string, string>();
		Dictionary<string, string> _dictPortuguese		= new Dictionary<string, string>();
		Dictionary<string, string> _dictTurkish			= new Dictionary<string, string>();

		Dictionary<string, string> _dictJapanese		= new Dictionary<string, string>();
		Dictionary<string, string> _dictChinese			= new Dictionary<string, string>();
		
		// Each opening Node tag starts one entry, and the inner Read("Node") loop gathers that
		// node's child tags.
		while(xml.Read())
		{
			if(xml.tagName == "Node"	&& xml.isOpeningTag)
			{
				string _Key			= string.Empty;
				string _Korean		= string.Empty;
				string _English		= string.Empty;
				string _French		= string.Empty;
				string _German		= string.Empty;
				string _Russian		= string.Empty;
				string _Spanish		= string.Empty;
				string _Italian		= string.Empty;
				string _Portuguese	= string.Empty;
				string _Turkish		= string.Empty;

				string _Japanese	= string.Empty;
				string _Chinese		= string.Empty;
				
				while(xml.Read("Node"))
				{
					// If a tag repeats inside one node, the last value wins. A node with no Key
					// tag uses string.Empty as its key.
					if(xml.tagName == "Key" && xml.isOpeningTag)		_Key			= System.Convert.ToString(xml.content);
					if(xml.tagName == "English" && xml.isOpeningTag)	_English		= System.Convert.ToString(xml.content);
					if(xml.tagName == "Korean" && xml.isOpeningTag)		_Korean			= System.Convert.ToString(xml.content);
					if(xml.tagName == "French" && xml.isOpeningTag)		_French			= System.Convert.ToString(xml.content);
					if(xml.tagName == "German" && xml.isOpeningTag)		_German			= System.Convert.ToString(xml.content);
					if(xml.tagName == "Russian" && xml.isOpeningTag)	_Russian		= System.Convert.ToString(xml.content);
					if(xml.tagName == "Spanish" && xml.isOpeningTag)	_Spanish		= System.Convert.ToString(xml.content);
					if(xml.tagName == "Italian" && xml.isOpeningTag)	_Italian		= System.Convert.ToString(xml.content);
					if(xml.tagName == "Portuguese" && xml.isOpeningTag)	_Portuguese		= System.Convert.ToString(xml.content);
					if(xml.tagName == "Turkish" && xml.isOpeningTag)	_Turkish		= System.Convert.ToString(xml.content);

					if(xml.tagName == "Japanese" && xml.isOpeningTag)	_Japanese		= System.Convert.ToString(xml.content);
					if(xml.tagName == "Chinese" && xml.isOpeningTag)	_Chinese		= System.Convert.ToString(xml.content);
				}
				
				// Every node adds to all eleven tables under the same key, so the tables stay
				// aligned. A duplicate Key makes Dictionary.Add throw, and so do two nodes that
				// both lack a Key.
				_dictEnglish.Add( _Key, _English );
				_dictKorean.Add( _Key, _Korean );
				_dictFrench.Add( _Key, _French );
				_dictGerman.Add( _Key, _German );
				_dictRussian.Add( _Key, _Russian );
				_dictSpanish.Add( _Key, _Spanish );
				_dictItalian.Add( _Key, _Italian );
				_dictPortuguese.Add( _Key, _Portuguese );
				_dictTurkish.Add( _Key, _Turkish );

				_dictJapanese.Add( _Key, _Japanese );
				_dictChinese.Add( _Key, _Chinese );
			}
		}
				
		// These names are the exact strings that Get and GetEnglish compare against.
		m_dictDataLocalization.Add("English", _dictEnglish);
		m_dictDataLocalization.Add("Korean", _dictKorean);

		m_dictDataLocalization.Add("French", _dictFrench);
		m_dictDataLocalization.Add("German", _dictGerman);
		m_dictDataLocalization.Add("Russian", _dictRussian);
		m_dictDataLocalization.Add("Spanish", _dictSpanish);
		m_dictDataLocalization.Add("Italian", _dictItalian);
		m_dictDataLocalization.Add("Portuguese", _dictPortuguese);
		m_dictDataLocalization.Add("Turkish", _dictTurkish);

		m_dictDataLocalization.Add("Japanese", _dictJapanese);

		m_dictDataLocalization.Add("Chinese", _dictChinese);
	}
}
