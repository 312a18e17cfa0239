using UnityEngine;

public class CultureView : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void AnimationEnd(){
		// Called when the animation ends: turns colliders back on for each scroller child and its
		// first child, then clears the global animation lock.
		GameObject obj=GameObject.FindWithTag ("CultureScroller");

		foreach (Transform trans in obj.transform)
        {
            trans.collider.enabled = true;
            trans.GetChild(0).collider.enabled = true;
        }

		Globe.b_ANIMATION = false;
	}
}
