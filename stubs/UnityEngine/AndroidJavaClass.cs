// Stand-in for the engine's bridge to Android's Java classes (UnityEngine.AndroidJavaClass): the host records each call.
namespace UnityEngine
{
	public class AndroidJavaClass
	{
		string className;

		public AndroidJavaClass(string className) { this.className = className; }

		public void CallStatic(string methodName, params object[] args) { Player.javaCalls.Add(className + "." + methodName); }
	}
}
