/*
 * Creates a help overlay prefab under the UI Root unless PlayerPrefs already holds Globe.HelpVal
 * under the given key. The overlay scripts store that value when dismissed, so later calls create
 * nothing.
 */
using UnityEngine;

public class ShowHelp : MonoBehaviour {

    public static void ToMenuView()
    {

        createHelpView(Globe.HelpMenu_KEY, "Help/MenuHelpView");

    }


    public static void ToTopView()
    {
        createHelpView(Globe.HelpTop_KEY, "Help/TopHelpView");
    }


    public static void createHelpView(string key, string path) {

        string oldVal = PlayerPrefs.GetString(key);

        if (!oldVal.Equals(Globe.HelpVal))
        {

            GameObject rootObj = GameObject.Find("UI Root");

            if (rootObj != null)
            {

                GameObject Obj = (GameObject)Instantiate(Resources.Load(path));

                // Parented first, then reset to the root's origin and unit scale.
                Obj.transform.parent = rootObj.transform;

                Obj.transform.localPosition = Vector3.zero;
                Obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            }

        }
    }
}
