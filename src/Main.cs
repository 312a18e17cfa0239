using UnityEngine;

public class Main : MonoBehaviour {
	float r = 1;//半径
	float ao = 13.33f;//度数
	// Use this for initialization

	void Start () {	
		
		// Places the children in order on a unit circle, 13.33° apart, starting at 13.33°. 27
		// items cover about 360°.
		int i = 1;
		foreach(Transform child in gameObject.transform)
		{
			float x = r*Mathf.Cos( ao * i* Mathf.PI/180);
			float z = r*Mathf.Sin( ao * i* Mathf.PI/180);
			child.localPosition = new Vector3(x,0,z);
			i++;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
