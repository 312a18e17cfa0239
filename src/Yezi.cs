using UnityEngine;


public class Yezi : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Loops forever along the scene path named "yezi", one pass every 20 seconds at constant
		// speed.
		iTween.MoveTo(gameObject, 
		              iTween.Hash("path", iTweenPath.GetPath("yezi"),
		            "time", 20,
		            "looptype", "loop",
		            "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	}
}
