/*
 * Switches the game's UI text and font settings between eleven languages, using NGUI's
 * Localization for strings and per-font layout values read from an XML resource. One instance is
 * created from a Resources prefab on first access to instance and kept across scene loads. In
 * Awake it takes the language saved in PlayerPrefs, or maps the device language when none is
 * saved. It then parses the XML into LocalInfo records, passes each language TextAsset to
 * Localization.Load and applies the language. OnLocalize can be called again later: it rebinds
 * fonts, sets Localization.language, broadcasts OnLocalizeEnd and saves the choice for the next
 * launch.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
 

public class NGUILocalizationManager : MonoBehaviour {
 
	/// <summary>
	/// Set only in Awake; the instance getter reads it right after instantiating the prefab.
	/// </summary>
	private static NGUILocalizationManager ms_intance = null;

	public static NGUILocalizationManager instance 
	{
		get { 
			// With no live instance, the getter instantiates the Resources prefab named
			// NGUILocalizationManager. When that prefab is active, Unity runs the copy's Awake
			// during Instantiate, and that Awake assigns ms_intance, which is why the getter can
			// return it straight away.
			if(ms_intance == null)
			{
				GameObject prefab_go = (GameObject) Resources.Load("NGUILocalizationManager");
				NGUILocalizationManager prefab = Instantiate(prefab_go).GetComponent<NGUILocalizationManager>();

				// Renaming drops the "(Clone)" suffix that Unity adds to instantiated objects.
				prefab.name = "NGUILocalizationManager";
			}
			return ms_intance; 
		}
	}
	// Public properties

	public TextAsset[]	arrLanguage;
	/// <summary>
	/// Fonts that LocalInfo entries may rebind, matched by object name in GetUIFont.
	/// </summary>
	public UIFont[]		arrUiFont;

	// Utility properties
	
	private List<LocalInfo> m_listLocalInfo = new List<LocalInfo>();
	/// <summary>
	/// Holds the language chosen in Awake; OnLocalize takes its language as a parameter and does
	/// not update this field.
	/// </summary>
	private string			m_strCurrentLanguage = string.Empty;

	void Awake () {
		ms_intance = gameObject.GetComponent<NGUILocalizationManager>();
		// Keeps the manager and its loaded records alive across scene changes, so later scenes
		// reuse the same instance.
		DontDestroyOnLoad(gameObject);

		// The NGUILanguage key is written by OnLocalize; the value "default" means nothing has
		// been saved yet, so the device language decides.
		m_strCurrentLanguage = PlayerPrefs.GetString("NGUILanguage", "default");
		if(m_strCurrentLanguage.CompareTo("default") == 0)
		{
			switch (Application.systemLanguage) 
			{
				case SystemLanguage.French:
				{
					m_strCurrentLanguage = "French";
				}break;
				
				case SystemLanguage.Spanish:
				{
					m_strCurrentLanguage = "Spanish";
				}break;
				
				case SystemLanguage.Portuguese:
				{
					m_strCurrentLanguage = "Portuguese";
				}break;
				
				case SystemLanguage.Italian:
				{
					m_strCurrentLanguage = "Italian";
				}break;
				
				case SystemLanguage.Russian:
				{
					m_strCurrentLanguage = "Russian";
				}break;
				
				case SystemLanguage.Japanese:
				{
					m_strCurrentLanguage = "Japanese";
				}break;
				
				case SystemLanguage.Chinese:
				{
					m_strCurrentLanguage = "Chinese";
				}break;
				
				case SystemLanguage.Turkish:
				{
					m_strCurrentLanguage = "Turkish";
				}break;
				
				case SystemLanguage.German:
				{
					m_strCurrentLanguage = "German";
				}break;
				
				case SystemLanguage.Korean:
				{
					m_strCurrentLanguage = "Korean";
				}break;
				
				// Any system language without a case here, for example Dutch, falls back to
				// English.
				default:
				{
					m_strCurrentLanguage = "English";
				}break;
			}
		}
		
		// Order matters: the LocalInfo list has to be filled before OnLocalize walks it, or no
		// font would be rebound. The language assets are also loaded into Localization before
		// Localization.language is set.
		LoadLocalInfo();
		CreateLocalize();
		OnLocalize(m_strCurrentLanguage);
	}

	// Create Localization

	void CreateLocalize () {
		TextAsset[] arrTa = (TextAsset[])arrLanguage.Clone();
		// Loads every language asset listed in the inspector into Localization, in array order.
		foreach(TextAsset ta in arrTa)
		{
			Localization.Load(ta);
		}
	}

	/// <summary>
	/// 언어별 로컬라이징
	/// </summary>
	public void OnLocalize (string strLanguage) {
		// Picks the per-language LocalData field of every LocalInfo and applies it to the UIFont
		// named by that entry. A string matching no case, such as "english" in lower case, leaves
		// fonts unchanged but still reaches the lines below.
		switch(strLanguage)
		{
			case "English":
			{
				foreach(LocalInfo localinfo in m_listLocalInfo)
				{
					Localize(localinfo.fontName, localinfo.english);
				}
			}break;

			case "French":
			{
				foreach(LocalInfo localinfo in m_listLocalInfo)
				{
					Localize(localinfo.fontName, localinfo.french);
				}
			}break;

			case "Spanish":
			{
				foreach(LocalInfo localinfo in m_listLocalInfo)
				{
					Localize(localinfo.fontName, localinfo.spanish);
				}
			}break;

			case "Portuguese":
			{
				foreach(LocalInfo localinfo in m_listLocalInfo)
				{
					Localize(localinfo.fontName, localinfo.portuguese);
				}
			}break;

			case "Italian":
			{
				foreach(LocalInfo localinfo in m_listLocalInfo)
				{
					Localize(localinfo.fontName, localinfo.italian);
				}
			}break;

			case "Russian":
			{
				foreach(LocalInfo localinfo in m_listLocalInfo)
				{
					Localize(localinfo.fontName, localinfo.russian);
				}
			}break;

			case "Japanese":
			{
				foreach(LocalInfo localinfo in m_listLocalInfo)
				{
					Localize(localinfo.fontName, localinfo.japanese);
				}
			}break;

			case "Chinese":
			{
				foreach(LocalInfo localinfo in m_listLocalInfo)
				{
					Localize(localinfo.fontName, localinfo.chinese);
				}
			}break;

			case "Turkish":
			{
				foreach(LocalInfo localinfo in m_listLocalInfo)
				{
					Localize(localinfo.fontName, localinfo.turkish);
				}
			}break;

			case "German": 
			{
				foreach(LocalInfo localinfo in m_listLocalInfo)
				{
					Localize(localinfo.fontName, localinfo.german);
				}
			}break;

			case "Korean":
			{
				foreach(LocalInfo localinfo in m_listLocalInfo)
				{
					Localize(localinfo.fontName, localinfo.korean);
				}
			}break;
		}

		// Fonts are rebound before the language changes and OnLocalizeEnd is broadcast, so
		// anything handling that message already sees the new font settings.
		Localization.language = strLanguage;
		UIRoot.Broadcast("OnLocalizeEnd");
		// Saves the value Localization reports back; Awake reads it as NGUILanguage on the next
		// launch.
		PlayerPrefs.SetString("NGUILanguage", Localization.language);
	}

	/// <summary>
	/// Linear search by object name that returns the first match, or null when no font has that
	/// name, in which case Localize skips the entry.
	/// </summary>
	private UIFont GetUIFont (string fontName) {
		for(int i = 0, max = arrUiFont.Length; i < max; ++i)
		{
			if(arrUiFont[i].name == fontName)
			{
				return arrUiFont[i];
			}
		}

		return null;
	}

	/// <summary>
	/// Copies one language's LocalData onto the named UIFont: dynamic font asset, spacing and
	/// position offset, plus the shared label scale factor.
	/// </summary>
	private void Localize(string strFont, LocalData data)
	{
		UIFont font = GetUIFont(strFont);
		// An entry whose font name is not in arrUiFont changes nothing, not even the scale factor.
		if(font == null) return;

		// The asset path is built from the LocalData font name, so a name of Gothic loads
		// Fonts/Gothic from Resources.
		Font dynamicFont = (Font) Resources.Load("Fonts/" + data.fontName);
		font.dynamicFont = dynamicFont;
		// The int cast truncates float values from the XML toward zero: 2.7 becomes 2 and -1.5
		// becomes -1.
		font.verticalSpacing = (int)data.spaceY;
		font.horizontalSpacing = (int)data.spaceX;
		// ms_scaleFactor is one static value, so when several entries are applied, the last one
		// processed in list order is the one left in effect.
		UILabelScale.ms_scaleFactor = data.scaleRev;
		font.positionOffsetX = (int)data.posX;
		font.positionOffsetY = (int)data.posY;
	}

	/// <summary>
	/// 언어별 로컬데이터 설정 로드
	/// </summary>
	private void LoadLocalInfo () {
		// Reads the XML text asset named LocalInfo from Resources.
		TextAsset taLocal = (TextAsset) Resources.Load("LocalInfo");

		string strXml = taLocal.text;
		TinyXmlReader tr = new TinyXmlReader(strXml);

		CultureInfo prevCulture = Thread.CurrentThread.CurrentCulture;
		// Under the invariant culture, text such as 1.5 reads as one and a half on every device.
		// Under a culture that uses a comma as its decimal separator, Convert.ToSingle would read
		// the same text differently or fail.
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		try
		{
		while(tr.Read())
		{
			// Skips every token until an opening localinfo tag; each such tag starts one LocalInfo
			// record.
			if(tr.tagName != "localinfo" || tr.isOpeningTag == false)continue;

			// All eleven LocalData objects are created up front, so OnLocalize can read any
			// language field even when the XML lacks that language's tags. Those fields then keep
			// whatever a fresh LocalData holds.
			LocalInfo localinfo = new LocalInfo();
			localinfo.english = new LocalData();
			localinfo.french = new LocalData();
			localinfo.spanish = new LocalData();
			localinfo.portuguese = new LocalData();
			localinfo.italian = new LocalData();
			localinfo.russian = new LocalData();
			localinfo.japanese = new LocalData();
			localinfo.chinese = new LocalData();
			localinfo.turkish = new LocalData();
			localinfo.german = new LocalData();
			localinfo.korean = new LocalData();

			// Reads tokens while tr.Read("localinfo") returns true. Each opening tag is matched by
			// its exact, case-sensitive name, unknown tags are ignored, and a repeated tag
			// overwrites the earlier value.
			while(tr.Read("localinfo"))
			{

				// Font names the UIFont this record targets, while each Language_font tag names
				// the dynamic font asset loaded for that language.
				if(tr.tagName == "Font" && tr.isOpeningTag == true)
				{
					localinfo.fontName = Convert.ToString( tr.content );
					continue;
				}

				// Every language uses the same six tags, each prefixed by the language name:
				// _font, _space_x, _space_y, _ScaleRev, _pos_x and _pos_y.
				if(tr.tagName == "English_font" && tr.isOpeningTag == true)
				{
					localinfo.english.fontName = Convert.ToString( tr.content );
					continue;
				}

				if(tr.tagName == "English_space_x" && tr.isOpeningTag == true)
				{
					// Numeric text is parsed under the invariant culture. Text that
					// Convert.ToSingle cannot read throws FormatException and stops the load.
					localinfo.english.spaceX = Convert.ToSingle( tr.content );
					continue;
				}

				if(tr.tagName == "English_space_y" && tr.isOpeningTag == true)
				{
					localinfo.english.spaceY = Convert.ToSingle( tr.content );
					continue;
				}

				if(tr.tagName == "English_ScaleRev" && tr.isOpeningTag == true)
				{
					localinfo.english.scaleRev = Convert.ToSingle( tr.content );
					continue;
				}

				if(tr.tagName == "English_pos_x" && tr.isOpeningTag == true)
				{
					localinfo.english.posX = Convert.ToSingle( tr.content );
					continue;
				}

				if(tr.tagName == "English_pos_y" && tr.isOpeningTag == true)
				{
					localinfo.english.posY = Convert.ToSingle( tr.content );
					continue;
				}

				// French

				if(tr.tagName == "French_font" && tr.isOpeningTag == true)
				{
					localinfo.french.fontName = Convert.ToString( tr.content );
					continue;
				}
				
				if(tr.tagName == "French_space_x" && tr.isOpeningTag == true)
				{
					localinfo.french.spaceX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "French_space_y" && tr.isOpeningTag == true)
				{
					localinfo.french.spaceY = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "French_ScaleRev" && tr.isOpeningTag == true)
				{
					localinfo.french.scaleRev = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "French_pos_x" && tr.isOpeningTag == true)
				{
					localinfo.french.posX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "French_pos_y" && tr.isOpeningTag == true)
				{
					localinfo.french.posY = Convert.ToSingle( tr.content );
					continue;
				}

				// Spanish

				if(tr.tagName == "Spanish_font" && tr.isOpeningTag == true)
				{
					localinfo.spanish.fontName = Convert.ToString( tr.content );
					continue;
				}
				
				if(tr.tagName == "Spanish_space_x" && tr.isOpeningTag == true)
				{
					localinfo.spanish.spaceX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Spanish_space_y" && tr.isOpeningTag == true)
				{
					localinfo.spanish.spaceY = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Spanish_ScaleRev" && tr.isOpeningTag == true)
				{
					localinfo.spanish.scaleRev = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Spanish_pos_x" && tr.isOpeningTag == true)
				{
					localinfo.spanish.posX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Spanish_pos_y" && tr.isOpeningTag == true)
				{
					localinfo.spanish.posY = Convert.ToSingle( tr.content );
					continue;
				}

				// Portuguese

				if(tr.tagName == "Portuguese_font" && tr.isOpeningTag == true)
				{
					localinfo.portuguese.fontName = Convert.ToString( tr.content );
					continue;
				}
				
				if(tr.tagName == "Portuguese_space_x" && tr.isOpeningTag == true)
				{
					localinfo.portuguese.spaceX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Portuguese_space_y" && tr.isOpeningTag == true)
				{
					localinfo.portuguese.spaceY = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Portuguese_ScaleRev" && tr.isOpeningTag == true)
				{
					localinfo.portuguese.scaleRev = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Portuguese_pos_x" && tr.isOpeningTag == true)
				{
					localinfo.portuguese.posX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Portuguese_pos_y" && tr.isOpeningTag == true)
				{
					localinfo.portuguese.posY = Convert.ToSingle( tr.content );
					continue;
				}

				// Italian

				if(tr.tagName == "Italian_font" && tr.isOpeningTag == true)
				{
					localinfo.italian.fontName = Convert.ToString( tr.content );
					continue;
				}
				
				if(tr.tagName == "Italian_space_x" && tr.isOpeningTag == true)
				{
					localinfo.italian.spaceX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Italian_space_y" && tr.isOpeningTag == true)
				{
					localinfo.italian.spaceY = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Italian_ScaleRev" && tr.isOpeningTag == true)
				{
					localinfo.italian.scaleRev = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Italian_pos_x" && tr.isOpeningTag == true)
				{
					localinfo.italian.posX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Italian_pos_y" && tr.isOpeningTag == true)
				{
					localinfo.italian.posY = Convert.ToSingle( tr.content );
					continue;
				}

				// Russian

				if(tr.tagName == "Russian_font" && tr.isOpeningTag == true)
				{
					localinfo.russian.fontName = Convert.ToString( tr.content );
					continue;
				}
				
				if(tr.tagName == "Russian_space_x" && tr.isOpeningTag == true)
				{
					localinfo.russian.spaceX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Russian_space_y" && tr.isOpeningTag == true)
				{
					localinfo.russian.spaceY = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Russian_ScaleRev" && tr.isOpeningTag == true)
				{
					localinfo.russian.scaleRev = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Russian_pos_x" && tr.isOpeningTag == true)
				{
					localinfo.russian.posX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Russian_pos_y" && tr.isOpeningTag == true)
				{
					localinfo.russian.posY = Convert.ToSingle( tr.content );
					continue;
				}

				// Japanese

				if(tr.tagName == "Japanese_font" && tr.isOpeningTag == true)
				{
					localinfo.japanese.fontName = Convert.ToString( tr.content );
					continue;
				}
				
				if(tr.tagName == "Japanese_space_x" && tr.isOpeningTag == true)
				{
					localinfo.japanese.spaceX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Japanese_space_y" && tr.isOpeningTag == true)
				{
					localinfo.japanese.spaceY = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Japanese_ScaleRev" && tr.isOpeningTag == true)
				{
					localinfo.japanese.scaleRev = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Japanese_pos_x" && tr.isOpeningTag == true)
				{
					localinfo.japanese.posX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Japanese_pos_y" && tr.isOpeningTag == true)
				{
					localinfo.japanese.posY = Convert.ToSingle( tr.content );
					continue;
				}

				// Chinese

				if(tr.tagName == "Chinese_font" && tr.isOpeningTag == true)
				{
					localinfo.chinese.fontName = Convert.ToString( tr.content );
					continue;
				}
				
				if(tr.tagName == "Chinese_space_x" && tr.isOpeningTag == true)
				{
					localinfo.chinese.spaceX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Chinese_space_y" && tr.isOpeningTag == true)
				{
					localinfo.chinese.spaceY = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Chinese_ScaleRev" && tr.isOpeningTag == true)
				{
					localinfo.chinese.scaleRev = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Chinese_pos_x" && tr.isOpeningTag == true)
				{
					localinfo.chinese.posX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Chinese_pos_y" && tr.isOpeningTag == true)
				{
					localinfo.chinese.posY = Convert.ToSingle( tr.content );
					continue;
				}

				// Turkish

				if(tr.tagName == "Turkish_font" && tr.isOpeningTag == true)
				{
					localinfo.turkish.fontName = Convert.ToString( tr.content );
					continue;
				}
				
				if(tr.tagName == "Turkish_space_x" && tr.isOpeningTag == true)
				{
					localinfo.turkish.spaceX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Turkish_space_y" && tr.isOpeningTag == true)
				{
					localinfo.turkish.spaceY = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Turkish_ScaleRev" && tr.isOpeningTag == true)
				{
					localinfo.turkish.scaleRev = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Turkish_pos_x" && tr.isOpeningTag == true)
				{
					localinfo.turkish.posX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Turkish_pos_y" && tr.isOpeningTag == true)
				{
					localinfo.turkish.posY = Convert.ToSingle( tr.content );
					continue;
				}

				// German

				if(tr.tagName == "German_font" && tr.isOpeningTag == true)
				{
					localinfo.german.fontName = Convert.ToString( tr.content );
					continue;
				}
				
				if(tr.tagName == "German_space_x" && tr.isOpeningTag == true)
				{
					localinfo.german.spaceX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "German_space_y" && tr.isOpeningTag == true)
				{
					localinfo.german.spaceY = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "German_ScaleRev" && tr.isOpeningTag == true)
				{
					localinfo.german.scaleRev = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "German_pos_x" && tr.isOpeningTag == true)
				{
					localinfo.german.posX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "German_pos_y" && tr.isOpeningTag == true)
				{
					localinfo.german.posY = Convert.ToSingle( tr.content );
					continue;
				}

				// Korean

				if(tr.tagName == "Korean_font" && tr.isOpeningTag == true)
				{
					localinfo.korean.fontName = Convert.ToString( tr.content );
					continue;
				}
				
				if(tr.tagName == "Korean_space_x" && tr.isOpeningTag == true)
				{
					localinfo.korean.spaceX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Korean_space_y" && tr.isOpeningTag == true)
				{
					localinfo.korean.spaceY = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Korean_ScaleRev" && tr.isOpeningTag == true)
				{
					localinfo.korean.scaleRev = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Korean_pos_x" && tr.isOpeningTag == true)
				{
					localinfo.korean.posX = Convert.ToSingle( tr.content );
					continue;
				}
				
				if(tr.tagName == "Korean_pos_y" && tr.isOpeningTag == true)
				{
					localinfo.korean.posY = Convert.ToSingle( tr.content );
					continue;
				}
			}
			// A record is added once its inner loop ends, so the list keeps XML order, and that
			// order decides which record sets the scale factor last.
			m_listLocalInfo.Add(localinfo);
		}
		}
		finally
		{
			// Restores the culture captured before the loop, whether the load finished or a parse
			// threw.
			Thread.CurrentThread.CurrentCulture = prevCulture;
		}
	}

	/// <summary>
	/// 문자열 키에 해당하는 값 가져오기
	/// </summary>
	public string Get (string strKey, params object[] args)
	{
		// Both Get overloads pass straight to NGUI Localization, so the result follows the current
		// Localization.language.
		return Localization.Get(strKey, args);
	}

	/// <summary>
	/// 문자열 키에 해당하는 값 가져오기
	/// </summary>
	public string Get (string strKey)
	{
		return Localization.Get(strKey);
	}

	/// <summary>
	/// Returns the names of the language TextAssets in inspector order; these are asset names, not
	/// values read from the XML.
	/// </summary>
	public string[] GetLanguageList () {
		List<string> listLang = new List<string>();

		for(int i = 0; i < arrLanguage.Length; i++)
		{
			listLang.Add(arrLanguage[i].name);
		}

		return listLang.ToArray();
	}
}
