/*
 * Applies the saved sound setting to the background music on Awake, and on Start hides the first
 * child of MODELS and shows the first child of MENU_ALL.
 */
using UnityEngine;

public class BgSound : MonoBehaviour {

	public AudioSource bgMusic;

	void  Awake()
	{
		setSoundState(PlayerPrefs.GetInt(Globe.SOUND_STATE_KEY));
	}

	// Use this for initialization
	void Start () 
	{
		GameObject m = GameObject.Find ("MODELS").transform.GetChild (0).gameObject;
		m.SetActive (false);

		GameObject go = GameObject.Find ("MENU_ALL").transform.GetChild (0).gameObject;

		go.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void setSoundState(int state)
	{
		// Any state other than Globe.SOUND_OFF starts playback.
		if (state == Globe.SOUND_OFF) {
						bgMusic.Stop ();
				} else {
			bgMusic.Play();
				}
	}
}
