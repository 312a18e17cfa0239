// Stand-in for the engine's Collider (UnityEngine).
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}
}
