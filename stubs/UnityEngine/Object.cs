// Stand-in for the engine's Object (UnityEngine): names, Instantiate, Destroy, and null once destroyed.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string mName;

		public virtual string name { get { return mName; } set { mName = value; } }

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : base.Equals(o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// Unity's ToString also appends the type in parentheses, as in name
		/// (UnityEngine.GameObject).
		/// </summary>
		public override string ToString() { return name; }

		/// Destroyed at the end of the frame.
		public static void Destroy(Object obj) { if (obj) Player.destroyQueue.Add(obj); }

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			go.transform.root.gameObject.keep = true;
		}

		/// Deep copy of a GameObject with its children and components; references inside the copy point at the copy.
		public static Object Instantiate(Object original)
		{
			Component c = original as Component;
			GameObject src = c != null ? c.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject copy = Clone(src, null, map);
			copy.name = src.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			copy.live = true;
			Player.Refresh(copy);
			return c != null ? map[c] : copy;
		}

		static GameObject Clone(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.name, false);
			go.tag = src.tag; go.layer = src.layer; go.mActiveSelf = src.activeSelf;
			Transform s = src.transform, t = go.transform;
			t.mParent = parent;
			if (parent != null) parent.children.Add(t);
			t.localPosition = s.localPosition; t.localRotation = s.localRotation; t.localScale = s.localScale;
			map[src] = go; map[s] = t;
			foreach (Component comp in src.components)
				if (!(comp is Transform)) map[comp] = go.Attach(comp.GetType());
			foreach (Transform child in s.children) Clone(child.gameObject, t, map);
			return go;
		}

		/// Copies the fields the engine would serialize: public ones and those marked SerializeField.
		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic && !f.IsDefined(typeof(NonSerializedAttribute), false)) || f.IsDefined(typeof(SerializeField), false))
						f.SetValue(to, Remap(f.GetValue(from), map));
		}

		/// <summary>
		/// Non-Object values pass through by reference, so the copy shares arrays and lists with
		/// the original; Unity's Instantiate gives it its own copies.
		/// </summary>
		static object Remap(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			if (o != null) return map.ContainsKey(o) ? map[o] : o;
			return v;
		}
	}
}
