// Stand-in for the engine's Camera (UnityEngine): projection between the screen and the world.
using System;

namespace UnityEngine
{
	public class Camera : Component
	{
		public bool orthographic;
		public float orthographicSize = 5;
		public float fieldOfView = 60;
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main
		{
			get
			{
				// Disabled cameras count here, unlike Unity's Camera.main.
				GameObject go = GameObject.FindWithTag("MainCamera");
				return go != null ? go.camera : null;
			}
		}

		float aspect { get { return Screen.width * rect.width / (Screen.height * rect.height); } }
		float halfHeight { get { return orthographic ? orthographicSize : (float)Math.Tan(fieldOfView * Math.PI / 360); } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			float nx = ((position.x / Screen.width - rect.x) / rect.width) * 2 - 1;
			float ny = ((position.y / Screen.height - rect.y) / rect.height) * 2 - 1;
			Vector3 off = new Vector3(nx * halfHeight * aspect, ny * halfHeight, 0);
			Transform t = transform;
			// Rays start on the camera's plane; Unity's start on the near clip plane.
			if (orthographic) return new Ray(t.position + t.rotation * off, t.rotation * Vector3.forward);
			return new Ray(t.position, t.rotation * (off + Vector3.forward));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Transform t = transform;
			Vector3 l = Quaternion.Inverse(t.rotation) * (position - t.position);
			float w = orthographic ? 1 : l.z;
			float nx = l.x / (w * halfHeight * aspect), ny = l.y / (w * halfHeight);
			return new Vector3(((nx + 1) / 2 * rect.width + rect.x) * Screen.width, ((ny + 1) / 2 * rect.height + rect.y) * Screen.height, l.z);
		}
	}
}
