// Stand-in for the engine's AnimationCurve (UnityEngine): the ease-in-out curve src builds.
namespace UnityEngine
{
	public class AnimationCurve
	{
		float t0, v0, t1, v1;

		public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			return new AnimationCurve { t0 = timeStart, v0 = valueStart, t1 = timeEnd, v1 = valueEnd };
		}

		public float Evaluate(float time)
		{
			float t = Mathf.Clamp01((time - t0) / (t1 - t0));
			return v0 + (v1 - v0) * t * t * (3 - 2 * t);
		}
	}
}
