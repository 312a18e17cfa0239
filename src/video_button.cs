/*
 * Waits for the movie on movieObj to finish or for a click on this object, which stops a playing
 * movie, then hides the parent UIPanel by setting its alpha to 0 and springs the modelsObj scroll
 * view back to the origin. When that spring ends, AnimationEnd calls ShowHelp.ToMenuView and
 * destroys starObj and the parent. Start shifts the scroll view by 4320 after 0.2 seconds.
 */
using UnityEngine;

[RequireComponent (typeof (MobileMovieTexture))]


public class video_button : MonoBehaviour {

	// Use this for initialization
	private MobileMovieTexture m_movieTexture;
	public GameObject movieObj;
	public GameObject texture;
	public GameObject modelsObj;
	private UIScrollView modelSroll;
	public GameObject starObj;

	private SpringPanel.OnFinished spOnFinished;  

	void Awake () {
		m_movieTexture = movieObj.GetComponent<MobileMovieTexture>();
		m_movieTexture.onFinished   += OnFinished;
		modelSroll = modelsObj.GetComponent<UIScrollView>();

		spOnFinished += AnimationEnd;
	}
	

	void Start () {
		Invoke("moveAnimation", 0.2f);
	}
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick(){
		if(m_movieTexture.isPlaying)
		m_movieTexture.Stop();
		dismiss();
	}

	void moveAnimation(){
		modelSroll.MoveRelative(new Vector3(4320, 0, 0));
	}


	void OnFinished ( MobileMovieTexture sender )
	{
		dismiss();
	}

	void dismiss(){
		transform.parent.gameObject.GetComponent<UIPanel>().alpha = 0;

		SpringPanel.Begin(modelsObj, new Vector3(0, 0, 0), 4f).onFinished = spOnFinished;
		modelSroll.GetComponent<ShowModelName>().b_dragging = true;
	}

	void AnimationEnd(){
		ShowHelp.ToMenuView();
		Destroy(starObj);
		Destroy(transform.parent.gameObject);
	}
}
