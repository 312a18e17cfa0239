using UnityEngine;

public class TestVido : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
	/// <summary>
	/// Plays the bundled clip full screen with controls whenever the button is tapped.
	/// </summary>
	void OnGUI() {
		if (GUI.Button( new Rect(200, 10, 200, 50), "PLAY ControlMode.CancelOnTouch"))
		{
			Handheld.PlayFullScreenMovie("testiphone.mp4", Color.black, FullScreenMovieControlMode.Full);
		}
	}
}
