/*
 * Start instantiates one label prefab under each child of scroll_obj's first child, skipping
 * children 2, 9 and 12; ShowLabel activates an entry of labelObjs by index.
 */
using UnityEngine;

public class tool_Labels : MonoBehaviour {
	GameObject []labelObjs = new GameObject[14];
	public GameObject scroll_obj;
	// Use this for initialization
	void Start () {

		string tools_path = Globe.getToolLanguagePath();
        int z = 0;
        Transform sqTrans = scroll_obj.transform.GetChild(0);
        for (int i = 0; i < sqTrans.childCount; i++) {
            if (i == 2 || i == 9 || i==12)
                continue;
				// z counts only placed labels, so child 3 gets prefab 3 and child 10 gets prefab
				// 9.
				GameObject go = (GameObject)Instantiate(Resources.Load(tools_path + (z + 1)));				
				go.transform.parent = scroll_obj.transform.GetChild(0).GetChild(i);
				go.transform.localPosition = new Vector3(0,0,0);
				go.transform.localScale = new Vector3(1,1,1); 
				go.transform.localRotation = Quaternion.identity;
				z = z + 1;
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	private void ShowLabel(int index){
        if (index < 0 || index > 13)
        {
			return;
		}
		labelObjs[index].SetActive(true);
		
	}
}
