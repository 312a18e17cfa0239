/*
 * Sets up the sharing SDK once on Start with an app key and per-platform credentials, and provides
 * the static helpers that the share buttons call. TryShareMessage builds a fixed content table and
 * shows the SDK's share view for the chosen platform, passing the result to the given handler.
 * ShareResultHandler only logs the outcome.
 */
using System;
using UnityEngine;
using System.Collections;
using cn.sharesdk.unity3d;

public class shareView : MonoBehaviour {
	private string str;

	// Use this for initialization
	void Start () 
	{
		// Names the callback GameObject before the SDK is opened and configured.
		ShareSDK.setCallbackObjectName("ShareSDk");
		ShareSDK.open("YOUR_SHARESDK_APP_KEY");
		
		Hashtable config2 = new Hashtable();
		config2.Add("app_key", "YOUR_SINA_WEIBO_APP_KEY");
		config2.Add("app_secret", "YOUR_SINA_WEIBO_APP_SECRET");
		config2.Add("redirect_uri", "http://www.share-site.example");
		ShareSDK.setPlatformConfig(PlatformType.SinaWeibo, config2);
		
		//设置ShardSDK腾讯微博相应字段，测试用网站apikey，apisecret有效性未知
		Hashtable config3 = new Hashtable();
		config3.Add("app_key", "YOUR_TENCENT_WEIBO_APP_KEY");
		config3.Add("app_secret", "YOUR_TENCENT_WEIBO_APP_SECRET");
		config3.Add("redirect_uri", "http://www.baidu.com");
		ShareSDK.setPlatformConfig(PlatformType.TencentWeibo, config3);
		//通过wxid设置微信好友 和 微信朋友圈
		Hashtable config6 = new Hashtable();
		config6.Add("app_id", "YOUR_WECHAT_APP_ID");
		// Both WeChat targets use one config table holding the same app id.
		ShareSDK.setPlatformConfig(PlatformType.WeChat, config6);
		ShareSDK.setPlatformConfig(PlatformType.WeChatMoments, config6);//通过appid设置微信朋友圈
		//设置Facebook相应字段，测试用网站apikey，apisecret可用
		Hashtable config7 = new Hashtable();
		config7.Add("api_key", "YOUR_FACEBOOK_API_KEY");
		config7.Add("app_secret", "YOUR_FACEBOOK_APP_SECRET");
		ShareSDK.setPlatformConfig(PlatformType.Facebook, config7);
		
		Hashtable config8 = new Hashtable();
		config8.Add("consumer_key", "YOUR_TWITTER_CONSUMER_KEY");
		config8.Add("consumer_secret", "YOUR_TWITTER_CONSUMER_SECRET");
		config8.Add("redirect_uri", "http://www.share-site.example");
		ShareSDK.setPlatformConfig(PlatformType.Twitter, config8);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI () 
	{
	}
	
	/// <summary>
	/// 弹出默认窗体
	/// </summary>
	public static void TryShareMessage(PlatformType type, string text,ShareResultEvent ShareResultHandler)
	{
		Hashtable content = new Hashtable();

		// Sina Weibo gets the link inside its text and no image; every other platform gets the
		// text without the link plus an image URL. Both send type 2 as a string.
		if(type == PlatformType.SinaWeibo)
		{
			content["content"] = "一榫一卯，生生世世。各自成长，各有不同，但我们可以手挽手一起，变得更坚强！ 一起来玩经典榫卯结构，体会传统魅力，巧工妙思，精美绝伦！ http://www.share-site.example";
			content["url"] = "http://www.share-site.example";
			content["type"] = Convert.ToString(2);
		}else
		{
			content["content"] = "一榫一卯，生生世世。各自成长，各有不同，但我们可以手挽手一起，变得更坚强！ 一起来玩经典榫卯结构，体会传统魅力，巧工妙思，精美绝伦！";
			content["image"] = "http://www.share-site.example/jiont/share_en.png";
			content["url"] = "http://www.share-site.example";
			content["type"] = Convert.ToString(2);
		}

		// Wraps the caller's handler in a new delegate before handing it to the SDK.
		ShareResultEvent et = new ShareResultEvent (ShareResultHandler.Invoke);
		ShareSDK.showShareView (type, content, et);
	}
	
	public static void ShareResultHandler (ResponseState state, PlatformType type, Hashtable shareInfo, Hashtable error, bool end)
	{
		// Only logs: success prints the share info as JSON, failure prints the error code and
		// message from the error table, and cancel prints a notice. Other states are ignored.
		if (state == ResponseState.Success) 
		{
			print ("分享成功");
			print(MiniJSON.jsonEncode(shareInfo));
		}
		else if (state == ResponseState.Fail) 
		{
			print ("分享失败");
			print("fail! error code = " + error["error_code"] + "; error msg = " + error["error_msg"]);
		}
		else if (state == ResponseState.Cancel) 
		{
			print ("cancel !");

		}
	}
}
