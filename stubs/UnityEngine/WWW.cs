// Stand-in for the engine's WWW (UnityEngine): escapes text as a URL form does.
namespace UnityEngine
{
	public class WWW
	{
		public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
	}
}
