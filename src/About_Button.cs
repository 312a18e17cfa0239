/*
 * Handles clicks: an object named Email opens a mail link, and any other object opens a web page.
 */
using UnityEngine;

public class About_Button : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnClick(){
        if (transform.name.Equals("Email"))
        {
            Debug.Log("Email");
            // Escapes the address before the mailto prefix is added.
            string emailval = WWW.EscapeURL("contact@studio.example");

            Application.OpenURL("mailto:" + emailval);
        }
        else
        {
            Debug.Log("OpenUrl");

            Application.OpenURL("http://www.studio.example");
        }
	}

}
