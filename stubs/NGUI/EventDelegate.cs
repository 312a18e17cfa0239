// Replacement for NGUI's EventDelegate: calls a method of a behaviour by name, private ones too.
using UnityEngine;

public class EventDelegate
{
	MonoBehaviour target;
	string methodName;

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		this.target = target;
		this.methodName = methodName;
	}

	public void Execute() { if (target) target.Call(methodName); }
}
