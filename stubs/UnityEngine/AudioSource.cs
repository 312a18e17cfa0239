// Stand-in for the engine's AudioSource (UnityEngine): plays until stopped; the host counts the plays.
namespace UnityEngine
{
	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Player.soundsPlayed.Add(name);
		}

		public void Stop() { isPlaying = false; }
	}
}
