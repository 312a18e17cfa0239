// Stand-in for the engine's BoxCollider (UnityEngine): a box of its size, centred on its object, in its object's space.
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		/// The distance along the ray to the box, or -1 where the ray misses it.
		internal float Hit(Ray ray)
		{
			Transform t = transform;
			Vector3 s = t.lossyScale;
			if (s.x == 0 || s.y == 0 || s.z == 0) return -1;
			Quaternion inv = Quaternion.Inverse(t.rotation);
			Vector3 o = inv * (ray.origin - t.position), d = inv * ray.direction;
			o = new Vector3(o.x / s.x, o.y / s.y, o.z / s.z);
			d = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
			float near = float.MinValue, far = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				float oi = i == 0 ? o.x : i == 1 ? o.y : o.z, di = i == 0 ? d.x : i == 1 ? d.y : d.z;
				float h = (i == 0 ? size.x : i == 1 ? size.y : size.z) / 2;
				if (System.Math.Abs(di) < 1e-9f)
				{
					if (oi < -h - 1e-4f || oi > h + 1e-4f) return -1;
					continue;
				}
				float a = (-h - oi) / di, b = (h - oi) / di;
				near = System.Math.Max(near, System.Math.Min(a, b));
				far = System.Math.Min(far, System.Math.Max(a, b));
			}
			if (far < 0 || near > far + 1e-4f) return -1;
			return System.Math.Max(near, 0);
		}
	}
}
