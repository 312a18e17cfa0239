using UnityEngine;

public class bg : MonoBehaviour {
	UISprite sp;
	GameObject sObj;
	// Use this for initialization
	void Start () {
		sp = gameObject.GetComponent<UISprite>();
		sObj = GameObject.FindWithTag("share");
	}
	
	// Update is called once per frame
	void Update () {
		if( sObj != null)
		{
			// Alpha falls linearly from 0.5 at y = 0 to 0 at |y| = 700. For example, y = 350 gives
			// 0.25.
			sp.alpha = (700-Mathf.Abs(sObj.transform.localPosition.y))/700*0.5f;
		}
	}
}
