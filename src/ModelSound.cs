/*
 * Plays the close or open clip on request; with only set, a clip that is already playing is left
 * alone, otherwise Play restarts it from the beginning.
 */
using UnityEngine;

public class ModelSound : MonoBehaviour {

	public AudioSource music_close;
	public AudioSource music_open;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void PlayCloseSound(bool only)
	{
		if (only) 
		{
			if(!music_close.isPlaying)
			{
				music_close.Play();
			}
				} 
		else 
		{
			music_close.Play();
		}
	}

	public void PlayOpenSound(bool only)
	{
		if (only) 
		{
			if(!music_open.isPlaying)
			{
				music_open.Play();
			}
		} 
		else 
		{
			music_open.Play();
		}
	}
}
