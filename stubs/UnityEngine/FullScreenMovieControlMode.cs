// Stand-in for the engine's FullScreenMovieControlMode (UnityEngine).
namespace UnityEngine
{
	public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }
}
