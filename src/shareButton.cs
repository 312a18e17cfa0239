/*
 * Handles a click on a share panel button. The button's GameObject name picks the platform passed
 * to shareView.TryShareMessage; a name of cancel, or any name not listed, shares nothing. Once the
 * panel tagged share is found, it always slides down to y -700 over half a second with iTween.
 * animotionEnd then runs on this object with the panel as its argument and tears down the sharing
 * UI.
 */
using System;
using UnityEngine;
using cn.sharesdk.unity3d;

public class shareButton : MonoBehaviour {
	private string str;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		GameObject shareInfoPanel = GameObject.FindWithTag("share");
		// Without a panel tagged share, nothing is shared or animated.
		if(shareInfoPanel == null)
		{
			Debug.Log("null");
			return;
				}

		if(transform.name.Equals("cancel"))
		{
		}else if(transform.name.Equals("weibo"))
		{
			shareView.TryShareMessage(PlatformType.SinaWeibo,"Unity3D接入shardSdk 看看能不能成功。",new ShareResultEvent(shareView.ShareResultHandler));
		}else if(transform.name.Equals("wx_hy"))
		{
			shareView.TryShareMessage(PlatformType.WeChat,"Unity3D接入shardSdk 看看能不能成功。",new ShareResultEvent(shareView.ShareResultHandler));
		}else if(transform.name.Equals("wx_pyq"))
		{
			shareView.TryShareMessage(PlatformType.WeChatMoments,"Unity3D接入shardSdk 看看能不能成功。",new ShareResultEvent(shareView.ShareResultHandler));
		}else if(transform.name.Equals("atengxun"))
		{
			shareView.TryShareMessage(PlatformType.TencentWeibo,"Unity3D接入shardSdk 看看能不能成功。",new ShareResultEvent(shareView.ShareResultHandler));
		}else if(transform.name.Equals("facebook"))
		{
			shareView.TryShareMessage(PlatformType.Facebook,"Unity3D接入shardSdk 看看能不能成功。",new ShareResultEvent(shareView.ShareResultHandler));
		}else if(transform.name.Equals("ftwitter"))
		{
			shareView.TryShareMessage(PlatformType.Twitter,"Unity3D接入shardSdk 看看能不能成功。",new ShareResultEvent(shareView.ShareResultHandler));
		}

		// iTween looks up the oncomplete callback by name on oncompletetarget, so renaming
		// animotionEnd or changing its GameObject parameter breaks the teardown.
		iTween.MoveTo(shareInfoPanel,iTween.Hash("easeType",iTween.EaseType.easeInOutQuint,
		                                         "time",0.5f,
		                                         "islocal",true,
		                                         "position",new Vector3(0,-700,0),
		                                         "oncomplete","animotionEnd",
		                                         "oncompletetarget",gameObject,
		                                         "oncompleteparams",shareInfoPanel));
	}

	void animotionEnd(GameObject obj)
	{
		// Destroys the slid-out panel and any background tagged bg_share, re-enables the buttons
		// under Hide_menu_bg, and turns dragging back on for back_ground.
		Destroy (obj);
		GameObject bg = GameObject.FindWithTag ("bg_share");
		if (bg != null) 
		{
			Destroy(bg);
		}

		GameObject hideMenu = GameObject.Find("Hide_menu_bg");
		if (hideMenu != null) 
		{
			hideMenu.GetComponent<HideButtonAnimation>().setButtonsEnabel(true,false);
				}

		//back_ground

		GameObject panel = GameObject.Find ("back_ground");
		if (panel != null) 
		{
			panel.GetComponent<UIDragObject>().enabled = true;
		}

	}
}
