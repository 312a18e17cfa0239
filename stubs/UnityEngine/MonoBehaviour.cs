// Stand-in for the engine's MonoBehaviour (UnityEngine): enabled, messages, Invoke and the life cycle state.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		[SerializeField] bool mEnabled = true;
		internal bool awoken, started, running;

		public bool enabled
		{
			get { return mEnabled; }
			set { if (mEnabled != value) { mEnabled = value; Player.Refresh(gameObject); } }
		}

		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Player.invokes.Add(new Player.Pending { target = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}

		static Dictionary<string, MethodInfo[]> cache = new Dictionary<string, MethodInfo[]>();

		/// Calls each method of this name, public or private, passing arg where it takes one parameter.
		internal void Call(string methodName, object arg = null)
		{
			Type type = GetType();
			string key = type.FullName + "." + methodName;
			MethodInfo[] found;
			if (!cache.TryGetValue(key, out found))
			{
				var list = new List<MethodInfo>();
				// Every distinct method of this name up the hierarchy, with zero or one parameter,
				// runs; Unity calls just one per script.
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == methodName && m.GetParameters().Length < 2 && !list.Exists(x => x.GetBaseDefinition() == m.GetBaseDefinition()))
							list.Add(m);
				cache[key] = found = list.ToArray();
			}
			foreach (MethodInfo m in found)
			{
				if (m.GetParameters().Length == 0) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
				else if (arg == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(arg)) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, new object[] { arg }, null);
			}
		}
	}
}
