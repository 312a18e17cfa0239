// Stand-in for the engine's TouchPhase (UnityEngine).
namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
}
