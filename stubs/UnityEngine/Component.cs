// Stand-in for the engine's Component (UnityEngine).
namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;

		/// <summary>
		/// Still answers after destruction; Unity throws MissingReferenceException.
		/// </summary>
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public Collider collider { get { return go.collider; } }
		public Camera camera { get { return go.camera; } }
		public Renderer renderer { get { return go.renderer; } }

		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
		public Component GetComponent(string type) { return go.GetComponent(type); }
	}
}
