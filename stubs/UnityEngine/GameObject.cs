// Stand-in for the engine's GameObject (UnityEngine): components, activity, Find and SendMessage.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool mActiveSelf = true;
		/// False for a prefab or a copy being built: such an object is not in the scene.
		internal bool live = true;
		internal bool keep;
		Transform mTransform;

		public string tag = "Untagged";
		public int layer;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			live = inScene;
			mTransform = (Transform)Attach(typeof(Transform));
			Player.objects.Add(this);
		}

		public Transform transform { get { return mTransform; } }
		public bool activeSelf { get { return mActiveSelf; } }
		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = mTransform; t != null; t = t.parent)
					if (!t.gameObject.mActiveSelf) return false;
				return mTransform.root.gameObject.live && !destroyed;
			}
		}

		public void SetActive(bool value)
		{
			if (mActiveSelf == value) return;
			mActiveSelf = value;
			Player.Refresh(this);
		}

		internal Component Attach(Type type)
		{
			foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(rc.m_Type0) == null) Attach(rc.m_Type0);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			return c;
		}

		public Component AddComponent(Type type)
		{
			Component c = Attach(type);
			Player.Refresh(this);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				if (c.GetType().Name == type && !c.destroyed) return c;
			return null;
		}

		internal Component[] GetComponents() { return components.ToArray(); }

		public Collider collider { get { return GetComponent<Collider>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		/// <summary>
		/// Matches whole names only; Unity's Find also takes slash-separated paths.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Player.objects)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		/// <summary>
		/// An undefined tag gives null here; Unity throws.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Player.objects)
				if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}

		/// Calls every method of that name on each MonoBehaviour of an active object, private ones too.
		public void SendMessage(string methodName, object value = null)
		{
			// No receiver passes silently; Unity's default RequireReceiver logs an error.
			if (!activeInHierarchy) return;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) ((MonoBehaviour)c).Call(methodName, value);
		}
	}
}
