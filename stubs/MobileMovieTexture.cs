// Stand-in for the MobileMovieTexture movie plug-in: plays from Start for its length, then raises onFinished.
using UnityEngine;

public class MobileMovieTexture : MonoBehaviour
{
	public delegate void OnFinished(MobileMovieTexture sender);

	/// The movie's file name and its length in seconds, as the scene sets them.
	public string m_path;
	public float length = 1;
	public event OnFinished onFinished;
	float played;

	public string Path { get { return m_path; } }
	public bool isPlaying { get; private set; }

	void Start() { isPlaying = true; }

	public void Stop() { isPlaying = false; }

	void Update()
	{
		if (!isPlaying) return;
		played += Time.deltaTime;
		if (played + 1e-4f < length) return;
		isPlaying = false;
		if (onFinished != null) onFinished(this);
	}
}
