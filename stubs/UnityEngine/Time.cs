// Stand-in for the engine's Time (UnityEngine): a fixed frame of 1/60 s.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get { return 1f / 60; } }
		public static float time { get { return Player.frameCount / 60f; } }
	}
}
