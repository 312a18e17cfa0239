// Stand-in for the engine's Application (UnityEngine): level loads at the end of the frame; URLs are recorded.
namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name) { Player.levelToLoad = name; Player.additive = false; }
		public static void LoadLevelAdditive(string name) { Player.levelToLoad = name; Player.additive = true; }
		public static void OpenURL(string url) { Player.urlsOpened.Add(url); }
	}
}
