// Stand-in for the engine's Resources (UnityEngine): a registered prefab, else a file under the build's Resources/, else a blank placeholder.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly string[] images = { ".png", ".jpg" };

		public static Object Load(string path)
		{
			GameObject prefab;
			if (Player.prefabs.TryGetValue(path, out prefab)) return prefab;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			foreach (string ext in images)
				if (File.Exists(file + ext)) return new Texture { name = Path.GetFileName(path) };
			return new GameObject(Path.GetFileName(path), false);
		}
	}
}
