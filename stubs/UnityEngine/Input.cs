// Stand-in for the engine's Input (UnityEngine): touches, the mouse the first touch drives, keys and tilt, as the host sets them.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static Touch[] touches = new Touch[0];
		internal static bool mouseHeld, mouseDown, mouseUp;
		internal static Vector3 mouse;
		internal static Vector2 mouseDelta;
		internal static float wheel;
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static Vector3 acceleration { get { return Player.acceleration; } }
		public static Vector3 mousePosition { get { return mouse; } }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

		/// The mouse's move this frame times the engine's default sensitivity, 0.1; the wheel as it turned.
		public static float GetAxis(string axisName)
		{
			switch (axisName)
			{
				case "Mouse X": return mouseDelta.x * 0.1f;
				case "Mouse Y": return mouseDelta.y * 0.1f;
				case "Mouse ScrollWheel": return wheel;
				default: return 0;
			}
		}
	}
}
