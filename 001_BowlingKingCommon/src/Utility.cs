/*
 * Static helpers used across the project. They cover transform and component lookup, byte, string
 * and hex conversions, and Unix-time conversions. There is also a character XOR, two-decimal
 * fixed-point packing into a short, prefab instancing and label font swapping. The methods are
 * independent of each other, except that the hex parsers share DeleteHexPrefix and the time
 * helpers share the 1970 epoch.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

public static class Utility
{
	private const int c_KEY_SIZE = 24;

	public static void SetParentSaveChildLocalTranform( Transform parent, Transform child )
	{
		Vector3 localPosition = child.localPosition;
		Vector3 localScale = child.localScale;
		Quaternion localRotation = child.localRotation;
		// Assigning Transform.parent keeps the world pose, so the saved local values are written
		// back afterwards.
		child.parent = parent;
		child.localPosition = localPosition;
		child.localScale = localScale;
		child.localRotation = localRotation;
	}

	public static T FindInParents<T>( GameObject go ) where T : Component
	{
		if( go == null )
			return null;

		// The object itself is checked first, then each ancestor up to the root; the result is
		// null if none has T.
		object comp = go.GetComponent<T>();
		if( comp == null )
		{
			Transform t = go.transform.parent;
			while( t != null && comp == null )
			{
				comp = t.gameObject.GetComponent<T>();
				t = t.parent;
			}
		}
		return (T)comp;
	}

	public static byte[] ToByteArray( string str )
	{
		char[] chars = str.ToCharArray();
		byte[] bytes = new byte[chars.Length];
		for( int i = 0; i < bytes.Length; ++i )
		{
			// Converts one byte per char, and Convert.ToByte throws OverflowException for any char
			// above 255.
			bytes[i] = Convert.ToByte( chars[i] );
		}
		return bytes;
	}

	public static string ToString( byte[] byteArray )
	{
		string text = System.Text.Encoding.UTF8.GetString( byteArray );
		return text;
	}

	public static string ToHexString( int intValue )
	{
		// Output is lowercase with no prefix. Negative values come out as two's complement, so -1
		// gives "ffffffff".
		string text = intValue.ToString("x");
		return text;
	}

	public static string ToHexString( uint uintValue )
	{
		string text = uintValue.ToString("x");
		return text;
	}

	public static int ToInt( string hexString )
	{
		string text = DeleteHexPrefix( hexString );
		// HexNumber parsing reads eight digits with the top bit set as a negative value, so
		// "ffffffff" returns -1. More than eight significant digits throws OverflowException.
		int value = int.Parse( text, NumberStyles.HexNumber );
		return value;
	}

	public static uint ToUInt( string hexString )
	{
		string text = DeleteHexPrefix( hexString );
		uint value = uint.Parse( text, NumberStyles.HexNumber );
		return value;
	}

	public static DateTime ToDateTime( double unixTimeStamp )
	{
		// The epoch has DateTimeKind.Unspecified, so the result carries no UTC marker.
		return new DateTime( 1970, 1, 1, 0, 0, 0, 0 ).AddSeconds( unixTimeStamp );
	}

	public static DateTime ToDateTime( long unixTimeStamp )
	{
		return ToDateTime( Convert.ToDouble( unixTimeStamp ) );
	}

	public static int ToUtcTime( DateTime time )
	{
		DateTime epoch = new DateTime( 1970, 1, 1, 0, 0, 0, 0 );
		// ToUniversalTime treats an Unspecified time as local, and the int cast drops fractional
		// seconds.
		DateTime utcTime = time.ToUniversalTime();
		return (int)(utcTime - epoch).TotalSeconds;
	}

	public static int DayCount()
	{
		DateTime epoch = new DateTime( 1970, 1, 1, 0, 0, 0, 0 );
		DateTime now = DateTime.Now;
		// Counts days against the local clock, while CurrentUtcTime converts to UTC first.
		return (int)(now - epoch).TotalDays;
	}

	public static int CurrentUtcTime()
	{
		return ToUtcTime( DateTime.Now );
	}

	private static string DeleteHexPrefix( string hexString )
	{
		// Removes every "0x", not only a leading one; an uppercase "0X" stays and makes parsing
		// fail.
		return hexString.Replace( "0x", string.Empty );
	}

	public static string XOR_EncryptDecrypt( string str, uint key )
	{
		char[] chars = str.ToCharArray();
		for( int i = 0; i < chars.Length; ++i )
		{
			// Each char is 16 bits, so only the low 16 bits of key take effect. Applying the same
			// key twice restores the input.
			chars[i] = (char)(chars[i] ^ key);
		}
		return new string( chars );
	}

	public static bool V3Equal( Vector3 a, Vector3 b )
	{
		// A squared-distance threshold of 0.0001 means the points are within 0.01 of each other.
		return Vector3.SqrMagnitude( a - b ) < 0.0001f;
	}

	public static short FloatToShort( float f )
	{
		// Keeps two decimals by truncation: 1.239 becomes 123, and ShortToFloat turns that back
		// into 1.23. Magnitudes above 327.67 do not fit in a short.
		return (short)(f * 100f);
	}

	public static float ShortToFloat( short s )
	{
		return s / 100f;
	}

	public static short FloatToShotNoPoint( float f )
	{
		return (short)f;
	}

	public static float ShortToFloatNoPoint( short s )
	{
		return s;
	}

	public static T[] FindCompomentAll<T>() where T : Component
	{
		// FindObjectsOfTypeAll also returns inactive objects and assets, and the Contains check
		// keeps each component once.
		T[] objects = Resources.FindObjectsOfTypeAll( typeof(T) ) as T[];
		List<T> result = new List<T>();
		foreach( T obj in objects )
		{
			T[] comps = obj.gameObject.GetComponents<T>();
			if( comps != null && comps.Length > 0 )
			{
				foreach( T comp in comps )
				{
					if( !result.Contains( comp ) )
					{
						result.Add( comp );
					}
				}
			}
		}
		return result.ToArray();
	}

	public static long Max( long a, long b )
	{
		return a > b ? a : b;
	}

	public static long Min( long a, long b )
	{
		return a < b ? a : b;
	}

	public static GameObject InstantiatePanel( string path, Transform parent, Vector3 pos )
	{
		UnityEngine.Object prefab = Resources.Load( path );
		if( prefab == null )
			return null;

		GameObject go = (GameObject)UnityEngine.Object.Instantiate( prefab );
		go.transform.parent = parent;
		go.transform.localPosition = pos;
		go.transform.localScale = Vector3.one;
		return go;
	}

	public static GameObject InstantiateGameObject( UnityEngine.Object tfOrg, Transform parent, Vector3 vtPos )
	{
		GameObject go = (GameObject)UnityEngine.Object.Instantiate( tfOrg );
		if( null != go )
		{
			// The copy is activated even when the source object was inactive.
			go.SetActive( true );
			go.transform.parent = parent;
			go.transform.localPosition = vtPos;
			go.transform.localScale = Vector3.one;
		}
		return go;
	}

	public static TimeSpan DeltaTime( long lFirstTime, long lSecondTime )
	{
		// Both longs are read with DateTime.FromBinary, so they must come from DateTime.ToBinary.
		DateTime firstTime = DateTime.FromBinary( lFirstTime );
		DateTime secondTime = DateTime.FromBinary( lSecondTime );
		TimeSpan delta = secondTime - firstTime;
		return delta;
	}

	public static void LabelFontChange( Transform parent )
	{
		if( parent == null )
			return;

		if( NGUILocalizationManager.instance.arrUiFont == null || NGUILocalizationManager.instance.arrUiFont.Length <= 0 )
			return;

		UILabel[] labels = parent.GetComponentsInChildren<UILabel>();
		if( labels != null && labels.Length > 0 )
		{
			string fontName = string.Empty;
			UIFont[] fonts = NGUILocalizationManager.instance.arrUiFont;
			// Fonts are cached by name, so a matched name is searched in the array only once. A
			// label whose font has no same-named entry keeps its font, and that name is searched
			// again each time it appears.
			Dictionary<string, UIFont> fontCache = new Dictionary<string, UIFont>();
			for( int i = 0; i < labels.Length; ++i )
			{
				if( labels[i] == null || labels[i].font == null )
					continue;

				fontName = labels[i].font.name;
				if( fontCache.ContainsKey( fontName ) )
				{
					labels[i].font = fontCache[fontName];
				}
				else
				{
					for( int j = 0; j < fonts.Length; ++j )
					{
						if( fonts[j] == null )
							continue;

						if( fontName.Equals( fonts[j].name ) )
						{
							labels[i].font = fonts[j];
							fontCache.Add( fontName, fonts[j] );
							break;
						}
					}
				}
			}
		}
	}

	public static T EditmodeCreateGameObject<T>( string name ) where T : Component
	{
		GameObject go = new GameObject( string.Format( "Editmode_{0}", name ) );
		return go.AddComponent<T>();
	}
}
