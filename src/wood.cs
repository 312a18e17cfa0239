/*
 * Builds 22 numbered label prefabs, one per scroll page, and moves them with parallax as the
 * scroller slides.
 */
using UnityEngine;
using System.Collections.Generic;

public class wood : MonoBehaviour {
    public GameObject scroll_obj;
    private List<GameObject> itemList = new List<GameObject>();
    /// <summary>
    /// Each label's position as loaded from its prefab, kept as an offset within its page.
    /// </summary>
    Vector2[] label_position = new Vector2[22];

	void Start () {
        string str = Globe.getWoodLanguagePath();
        for (int i = 0; i < 22; i++)
        {
            GameObject obj = (GameObject)Instantiate(Resources.Load(str + (i + 1)));

            float x = obj.transform.localPosition.x;
            float y = obj.transform.localPosition.y;

            obj.transform.parent = transform.GetChild(0);
            obj.transform.localScale = new Vector3(1, 1, 1);
            obj.transform.localRotation = Quaternion.identity;
            // Places label i one screen width to the right of label i-1, keeping its prefab
            // offset.
            obj.transform.localPosition = new Vector3(i * Globe.g_screen_width + x, y, 0);
            itemList.Add(obj);

            label_position[i].x = x;
            label_position[i].y = y;
        }
	}
	
	void Update () {
       
        // Integer division truncates, so with width 1024 and scroll x -2560 the page is 2. Pages 1
        // to 3 are then moved.
        int index = Mathf.Abs((int)scroll_obj.transform.localPosition.x / Globe.g_screen_width);
        moveLabel(index - 1);
        moveLabel(index);
        moveLabel(index + 1);


	}
    private void moveLabel(int index)
    {
        if (index < 0) return;
        if (index > 21) return;

        // These pages follow the scroller exactly; every other page moves 1.2 times as fast.
        if (index == 3 || index == 6 || index == 9 || index == 12 || index == 14)
        {
            itemList[index].transform.localPosition = new Vector3(scroll_obj.transform.localPosition.x + Globe.g_screen_width * index + label_position[index].x, label_position[index].y, 0);
            return;
        }

        // At page 2, scroll x -2560 and width 1024 give (-2560 + 2048) × 1.2 = -614.4 plus the
        // label's offset.
        itemList[index].transform.localPosition = new Vector3((scroll_obj.transform.localPosition.x + Globe.g_screen_width * index) * 1.2f + label_position[index].x, label_position[index].y, 0);
    }
}
