// Stand-in for the engine's RenderTexture (UnityEngine): a texture a camera would draw into.
namespace UnityEngine
{
	public class RenderTexture : Texture
	{
	}
}
