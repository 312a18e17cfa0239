// Stand-in for the engine's AddComponentMenu (UnityEngine): an editor label, no effect here.
using System;

namespace UnityEngine
{
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
