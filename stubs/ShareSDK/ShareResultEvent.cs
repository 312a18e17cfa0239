// Stand-in for the sharing SDK's ShareResultEvent (cn.sharesdk.unity3d): the answer to a share.
using System.Collections;

namespace cn.sharesdk.unity3d
{
	public delegate void ShareResultEvent(ResponseState state, PlatformType type, Hashtable shareInfo, Hashtable error, bool end);
}
