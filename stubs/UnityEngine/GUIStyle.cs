// Stand-in for the engine's GUIStyle (UnityEngine).
namespace UnityEngine
{
	public class GUIStyle
	{
		public static GUIStyle none { get { return new GUIStyle(); } }
	}
}
