// Stand-in for the sharing SDK's MiniJSON: writes Hashtables, strings and booleans as JSON.
using System.Collections;
using System.Text;
using System.Text.Json;

namespace cn.sharesdk.unity3d
{
	public static class MiniJSON
	{
		public static string jsonEncode(object json)
		{
			StringBuilder sb = new StringBuilder();
			Write(json, sb);
			return sb.ToString();
		}

		/// <summary>
		/// Numbers and lists become quoted ToString text here; MiniJSON writes bare numbers and
		/// JSON arrays.
		/// </summary>
		static void Write(object v, StringBuilder sb)
		{
			if (v == null) sb.Append("null");
			else if (v is string) sb.Append(JsonSerializer.Serialize((string)v));
			else if (v is bool) sb.Append((bool)v ? "true" : "false");
			else if (v is IDictionary)
			{
				sb.Append('{');
				bool first = true;
				foreach (DictionaryEntry e in (IDictionary)v)
				{
					if (!first) sb.Append(',');
					first = false;
					Write(e.Key.ToString(), sb);
					sb.Append(':');
					Write(e.Value, sb);
				}
				sb.Append('}');
			}
			else Write(v.ToString(), sb);
		}
	}
}
