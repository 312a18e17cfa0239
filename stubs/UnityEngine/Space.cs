// Stand-in for the engine's Space (UnityEngine).
namespace UnityEngine
{
	public enum Space { World, Self }
}
