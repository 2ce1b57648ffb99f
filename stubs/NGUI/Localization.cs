// Stand-in for NGUI's Localization: one "key = value" text table per language (a TextAsset named after the language), looked up by key;
// and UILocalize, a prefab label's fixed text by its key.
using System.Collections.Generic;
using UnityEngine;

public static class Localization
{
	/// <summary>What Localization.instance hands out: the same lookups.</summary>
	public sealed class Instance
	{
		public string Get(string key, params object[] args) { return Localization.Get(key, args); }
	}

	public static readonly Instance instance = new Instance();

	static readonly Dictionary<string, Dictionary<string, string>> s_tables = new Dictionary<string, Dictionary<string, string>>();

	/// <summary>The table in use, kept in PlayerPrefs ("Language") as NGUI keeps it; a table not yet loaded is read from Resources under the language's name.</summary>
	public static string language
	{
		get { return PlayerPrefs.GetString("Language", "English"); }
		set { PlayerPrefs.SetString("Language", value); }
	}

	/// <summary>Reads the lines "key = value" of asset into the table named asset.name; "//" lines are comments.</summary>
	public static void Load(TextAsset asset) { s_tables[asset.name] = Parse(asset.text); }

	static Dictionary<string, string> Parse(string text)
	{
		Dictionary<string, string> table = new Dictionary<string, string>();
		foreach (string raw in text.Split('\n'))
		{
			string line = raw.Trim();
			int eq = line.IndexOf('=');
			if (line.StartsWith("//") || eq <= 0) continue;
			table[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim().Replace("\\n", "\n");
		}
		return table;
	}

	/// <summary>The text of key in the current language, or key itself where there is none.</summary>
	public static string Get(string key)
	{
		Dictionary<string, string> table;
		if (!s_tables.TryGetValue(language, out table))
		{
			TextAsset asset = Resources.Load(language) as TextAsset;
			table = asset != null ? Parse(asset.text) : new Dictionary<string, string>();
			s_tables[language] = table;
		}
		string val;
		return key != null && table.TryGetValue(key, out val) ? val : key;
	}

	public static string Get(string key, params object[] args) { return args == null || args.Length == 0 ? Get(key) : string.Format(Get(key), args); }
}

/// <summary>A label whose text is its key's text in the current language, set each time it is shown.</summary>
public class UILocalize : MonoBehaviour
{
	public string key;

	void OnEnable() { GetComponent<UILabel>().text = Localization.Get(key); }
}
