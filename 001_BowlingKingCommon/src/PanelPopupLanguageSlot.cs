/*
 * One row of the language picker, showing a flag and the language name, with selected and in-use
 * markers that PanelPopupLanguage switches through SetSelected and SetUse. A click is passed to
 * the owning panel, which decides the selection.
 */
using UnityEngine;

public class PanelPopupLanguageSlot : MonoBehaviour
{
	public UITexture texFlag = null;
	public UILabel labelLanguage = null;

	public GameObject goBGSelected = null;
	public GameObject goBGNotSelectd = null;
	public GameObject goUse = null;

	public GameObject btnSlot = null;	// 해당 언어 슬롯(선택) 버튼.

	PanelPopupLanguage m_panelLanguage = null;
	string m_language = null;		// 해당 슬롯의 언어.

	bool m_isSelected = false;		// 해당 슬롯을 선택했는지 여부.
    bool m_isUsed = false;          // 해당 슬롯이 사용중인지.

    public void Play(string language, PanelPopupLanguage panelLanguage)
	{
		m_panelLanguage = panelLanguage;
        texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(ConvertLanguageToCountryCode(language));
		m_language = language;
        labelLanguage.text = m_language;
		// Naming the GameObject after the language lets the panel's alphabetic grid list languages
		// by name.
		name = language;

        // Both markers start off; the panel turns them on for the current language after Play.
        SetSelected(false);
        SetUse(false);
	}

	void Awake()
	{
		UIEventListener.Get(btnSlot).onClick = OnClickFunction;
	}

	void OnClickFunction(GameObject go)
	{
		if (go == btnSlot)
		{
			// panelLanguage 에서 처리.
			m_panelLanguage.SelectSlot(this);
		}
	}

	public void SetSelected(bool sel)
	{
		// 선택 여부 설정.
		m_isSelected = sel;

		// 슬롯 배경 설정.
		goBGSelected.SetActive(m_isSelected);
		goBGNotSelectd.SetActive(!m_isSelected);
	}

    public void SetUse(bool use)
    {
        m_isUsed = use;
        goUse.SetActive(use);
    }

	public string GetLanguage()
	{
		return m_language;
	}

    /// <summary>
    /// Maps a language name to the country code used to load its flag; any unlisted name falls back
    /// to us, the same flag as English.
    /// </summary>
    string ConvertLanguageToCountryCode(string lang)
    {
        switch (lang)
        {
		case "English":
                return "us";
		case "Korean" :
				return "kr";
		case "Japanese":
				return "jp";
		case "Spanish":
				return "es";								
		case "Russian":
				return "ru";
		case "French":
				return "fr";								
		case "Italian":
				return "it";								
				// 독일어 국가 언어코드 변경.
		case "German":
				return "de";
		case "Portuguese":
				return "br";
		case "Chinese":
				return "cn";
		case "Turkish":
				return "tr";
				default:
					return "us";
				}
			}
		}
