// Stand-in for the engine's KeyCode (UnityEngine): the keys src reads.
namespace UnityEngine
{
	public enum KeyCode { None, A = 97 }
}
