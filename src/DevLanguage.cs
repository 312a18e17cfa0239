/*
 * Sets the game language from the device on Awake, falling back to English when unsupported.
 */
using UnityEngine;

public class DevLanguage : MonoBehaviour {

	// Use this for initialization
	void Awake () {

        Globe.g_language = cn.sharesdk.unity3d.ShareSDK.getDeviceLanguag();

        Localization.language = Globe.getLanguage();
	}
	
	void Start () {
	
	}


	void Update () {
	
	}
}
