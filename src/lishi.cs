/*
 * Start instantiates 21 label prefabs from Resources under scroll_obj, numbered 1 to 21 after the
 * path Globe returns, and keeps them in labelObjs; ShowLabel activates one by 0-based index.
 */
using UnityEngine;

public class lishi : MonoBehaviour {
	GameObject []labelObjs = new GameObject[21];
	public GameObject scroll_obj;
	// Use this for initialization
	void Start () {
        string lish_path = Globe.getLishiLanguagePath();
        for (int i = 0; i < 21; i++)
        {
			GameObject go = (GameObject)Instantiate(Resources.Load(lish_path + (i + 1)));
			// Read before reparenting, which keeps the world position and changes the local one,
			// so the prefab's own x survives.
			float localLeft_x=go.transform.localPosition.x;
            go.transform.parent = scroll_obj.transform;
			go.transform.localPosition = new Vector3(localLeft_x,0,0);
            go.transform.localScale = new Vector3(1, 1, 1);
            go.transform.localRotation = Quaternion.identity;
            labelObjs[i] = go;
        }
	}

    // Update is called once per frame
    void Update()
    {

    }

    private void ShowLabel(int index)
    {
        if (index < 0 || index > 20)
        {
            return;
        }
        labelObjs[index].SetActive(true);
    }
}
