using UnityEngine;

//   描边 文字 
public class zuanLabel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Loads the outlined-text prefab from Resources and puts it under this object, keeping
		// only its own x offset.
		string path = Globe.getToolLabelPath();
		GameObject go = Instantiate(Resources.Load(path)) as GameObject;
		float tpx = go.transform.localPosition.x;
		// Assigning parent keeps the world pose, so the local position, scale and rotation are
		// reset right after.
		go.transform.parent = this.transform;
		go.transform.localPosition = new Vector3(tpx, 0, 0);
		go.transform.localScale = new Vector3(1, 1, 1);
		go.transform.localRotation = Quaternion.identity ;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
