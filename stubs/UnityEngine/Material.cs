// Stand-in for the engine's Material (UnityEngine): holds its texture and colour.
namespace UnityEngine
{
	public class Material
	{
		public Texture mainTexture;
		public Color color = Color.white;
	}
}
