using System;

namespace BraveRix
{
	/// <summary>
	/// The resource cipher of the data tables. No decoder is written: the tables are shipped
	/// plain, so Decrypt hands the bytes back as they are.
	/// </summary>
	public static class Galnevex_Xts
	{
		public static byte[] Decrypt(byte[] data)
		{
			return data;
		}
	}

	public static class TimeUtility
	{
		/// <summary>
		/// Seconds since 1970-01-01 UTC to a UTC DateTime.
		/// </summary>
		public static DateTime ToDateTime(long utcTime)
		{
			return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(utcTime);
		}
	}

	public static class GalnevexServerLanguageCode
	{
		/// <summary>
		/// The device language (the engine's SystemLanguage number) to the code the push server
		/// takes. Languages the game is not translated into go as English, as in
		/// NGUILocalizationManager.
		/// </summary>
		public static string ConvertToLanguageCode(int systemLanguage)
		{
			switch (systemLanguage)
			{
			case 6: return "zh";
			case 14: return "fr";
			case 15: return "de";
			case 21: return "it";
			case 22: return "ja";
			case 23: return "ko";
			case 28: return "pt";
			case 30: return "ru";
			case 34: return "es";
			case 37: return "tr";
			}
			return "en";
		}
	}
}
