// Stand-in for the engine's Touch (UnityEngine): one finger in this frame.
namespace UnityEngine
{
	public struct Touch
	{
		public TouchPhase phase { get; internal set; }
		public Vector2 position { get; internal set; }
		public Vector2 deltaPosition { get; internal set; }
		public int tapCount { get; internal set; }
	}
}
