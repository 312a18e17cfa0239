// Stand-in for the engine's Texture (UnityEngine): an image; nothing is drawn.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
