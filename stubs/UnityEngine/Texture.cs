// Stand-in for the engine's Texture (UnityEngine): an image's name and size; nothing is drawn.
namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}
}
