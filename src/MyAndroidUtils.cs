/*
 * A lazily created single instance wraps a Java class through AndroidJavaClass, so Unity code can
 * call that class's static OpenEmail method.
 */
using UnityEngine;

public class MyAndroidUtils 
{
	private AndroidJavaClass myJc;
	private static MyAndroidUtils instance;
	private MyAndroidUtils()
	{
		myJc = new AndroidJavaClass("cn.evverio.myshare.MyAppGlobel");
	}
	void Start () {
	}
	
	void Update () {
	
	}
	
	public static MyAndroidUtils getInstance()
	{
		if(instance==null)
		{
			instance = new MyAndroidUtils();
		}
		return instance;
	}
	
	public void OpenEmail()
	{
		myJc.CallStatic("OpenEmail");		
	}
}
