using UnityEngine;

/// <summary>
/// RequireComponent makes Unity add MobileMovieTexture, so GetComponent in Awake finds it.
/// </summary>
[RequireComponent (typeof (MobileMovieTexture))]
public class movie_Action : MonoBehaviour {
	private MobileMovieTexture m_movieTexture;
	// Use this for initialization
	void Awake () {
		m_movieTexture = GetComponent<MobileMovieTexture>();
		// Subscribed in Awake and never removed.
		m_movieTexture.onFinished   += OnFinished;
	}

	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnFinished ( MobileMovieTexture sender )
	{
		Debug.Log ( sender.Path + " has finished " );
	}
}
