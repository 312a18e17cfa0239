// Stand-in for the engine's Physics (UnityEngine): a ray against the enabled box colliders of active objects.
namespace UnityEngine
{
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (GameObject go in Player.objects.ToArray())
			{
				if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
				foreach (Component c in go.components)
				{
					BoxCollider box = c as BoxCollider;
					if (box == null || !box.enabled || box.destroyed) continue;
					float d = box.Hit(ray);
					if (d >= 0 && d <= distance && d < best)
					{
						best = d;
						hitInfo.collider = box;
					}
				}
			}
			return hitInfo.collider != null;
		}
	}
}
