// Stand-in for the engine's ExecuteInEditMode (UnityEngine): there is no editor here, no effect.
using System;

namespace UnityEngine
{
	public class ExecuteInEditMode : Attribute { }
}
