// Stand-in for the sharing SDK's ResponseState (cn.sharesdk.unity3d).
namespace cn.sharesdk.unity3d
{
	public enum ResponseState { Begin, Success, Fail, Cancel }
}
