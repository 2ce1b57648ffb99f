// Replacement for the MiniJSON script (MiniJSON.Json) over System.Text.Json: objects come back as
// Dictionary<string, object>, arrays as List<object>, numbers as long (integers) or double, and text that is not
// JSON as null.
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace MiniJSON
{
	public static class Json
	{
		// Like MiniJSON, leaves non-ASCII text and characters such as '+' and '<' as they are.
		static readonly JsonSerializerOptions s_options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

		public static object Deserialize( string json )
		{
			if( json == null )
				return null;
			try
			{
				using( JsonDocument doc = JsonDocument.Parse( json ) )
					return ToObject( doc.RootElement );
			}
			catch( JsonException )
			{
				return null;
			}
		}

		public static string Serialize( object obj )
		{
			return JsonSerializer.Serialize( obj, s_options );
		}

		static object ToObject( JsonElement e )
		{
			switch( e.ValueKind )
			{
			case JsonValueKind.Object:
				Dictionary<string, object> dict = new Dictionary<string, object>();
				foreach( JsonProperty p in e.EnumerateObject() )
					dict[p.Name] = ToObject( p.Value );
				return dict;
			case JsonValueKind.Array:
				List<object> list = new List<object>();
				foreach( JsonElement item in e.EnumerateArray() )
					list.Add( ToObject( item ) );
				return list;
			case JsonValueKind.String:
				return e.GetString();
			case JsonValueKind.Number:
				long l;
				return e.TryGetInt64( out l ) ? (object)l : e.GetDouble();
			case JsonValueKind.True:
				return true;
			case JsonValueKind.False:
				return false;
			default:
				return null;
			}
		}
	}
}
