// Stand-in for the engine's Screen (UnityEngine): the size the host sets, 720 x 1280 by default.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return Player.screenWidth; } }
		public static int height { get { return Player.screenHeight; } }
	}
}
