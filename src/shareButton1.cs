/*
 * Handles clicks the same way as shareButton: the button's name picks the platform for
 * shareView.TryShareMessage, results go to shareView.ShareResultHandler, and the panel tagged
 * share then slides to y -700 before animotionEnd removes it. Its teardown leaves back_ground's
 * dragging unchanged. It also has its own result handler, which records a status text in str.
 */
using System;
using UnityEngine;
using System.Collections;
using cn.sharesdk.unity3d;

public class shareButton1 : MonoBehaviour {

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
		// A missing share panel ends the click before any share or animation.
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

		// animotionEnd must keep its name and its GameObject parameter, because iTween calls it by
		// name and passes the panel in.
		iTween.MoveTo(shareInfoPanel,iTween.Hash("easeType",iTween.EaseType.easeInOutQuint,
		                                         "time",0.5f,
		                                         "islocal",true,
		                                         "position",new Vector3(0,-700,0),
		                                         "oncomplete","animotionEnd",
		                                         "oncompletetarget",gameObject,
		                                         "oncompleteparams",shareInfoPanel));
	}
	
	/// <summary>
	/// Turns an SDK response into log lines and str. Success logs the returned share info as JSON,
	/// failure logs and stores error_code and error_msg from the error table, and cancel stores
	/// cancel. Any other state leaves str unchanged.
	/// </summary>
	void ShareResultHandler (ResponseState state, PlatformType type, System.Collections.Hashtable shareInfo, System.Collections.Hashtable error, bool end)
	{
		if (state == ResponseState.Success) 
		{
			print ("分享成功");
			print(MiniJSON.jsonEncode(shareInfo));
			str = "分享成功";
		}
		else if (state == ResponseState.Fail) 
		{
			print ("分享失败");
			print("fail! error code = " + error["error_code"] + "; error msg = " + error["error_msg"]);
			str = "分享失败" + error["error_code"] + "; error msg = " + error["error_msg"];
		}
		else if (state == ResponseState.Cancel) 
		{
			print ("cancel !");
			str = "cancel";
		}
	}

	void animotionEnd(GameObject obj)
	{
		// Removes the panel passed in through oncompleteparams, then any bg_share background, then
		// re-enables the buttons under Hide_menu_bg.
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
	}
}
