// Stand-in for the sharing SDK's PlatformType (cn.sharesdk.unity3d).
namespace cn.sharesdk.unity3d
{
	public enum PlatformType { SinaWeibo, TencentWeibo, WeChat, WeChatMoments, Facebook, Twitter }
}
