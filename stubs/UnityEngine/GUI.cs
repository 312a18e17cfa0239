// Stand-in for the engine's immediate GUI (UnityEngine): draws nothing; a button is true when a click ends inside it.
namespace UnityEngine
{
	public static class GUI
	{
		public static void Label(Rect position, string text) { }

		public static bool Button(Rect position, string text) { return Clicked(position); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Clicked(position); }

		static bool Clicked(Rect r)
		{
			return Input.mouseUp && r.Contains(new Vector2(Input.mouse.x, Screen.height - Input.mouse.y));
		}
	}
}
