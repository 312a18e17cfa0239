// Stand-in for the engine's Renderer (UnityEngine): holds its material; draws nothing.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material material = new Material();
	}
}
