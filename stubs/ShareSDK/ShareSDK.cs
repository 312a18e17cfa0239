// Stand-in for the ShareSDK sharing service (cn.sharesdk.unity3d): keeps the app key and platform configs and answers a share at once.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace cn.sharesdk.unity3d
{
	public static class ShareSDK
	{
		static string appKey;
		static string callbackObjectName;
		static Dictionary<PlatformType, Hashtable> configs = new Dictionary<PlatformType, Hashtable>();

		/// Forgets the app key, the callback object and the platform configs, for Player.Reset.
		internal static void Forget() { appKey = null; callbackObjectName = null; configs.Clear(); }

		public static void open(string appKey) { ShareSDK.appKey = appKey; }
		public static void setCallbackObjectName(string name) { callbackObjectName = name; }
		public static void setPlatformConfig(PlatformType type, Hashtable configInfo) { configs[type] = configInfo; }

		/// Fails where the SDK was not opened or the platform has no config; else succeeds with the content as shareInfo.
		public static void showShareView(PlatformType type, Hashtable content, ShareResultEvent resultHandler)
		{
			Hashtable error = new Hashtable();
			if (appKey == null) { error["error_code"] = 1; error["error_msg"] = "ShareSDK is not open"; }
			else if (!configs.ContainsKey(type)) { error["error_code"] = 2; error["error_msg"] = type + " has no config"; }
			if (error.Count > 0) resultHandler(ResponseState.Fail, type, null, error, true);
			else resultHandler(ResponseState.Success, type, new Hashtable(content), null, true);
		}

		/// This machine's UI language, such as en-US.
		public static string getDeviceLanguag() { return CultureInfo.CurrentUICulture.Name; }
	}
}
