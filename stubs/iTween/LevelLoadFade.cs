// Replacement for LevelLoadFade: fades out over the time, loads the level, fades back in and goes away; it survives the load.
using UnityEngine;

public class LevelLoadFade : MonoBehaviour
{
	public Color color;
	public float fadeTime;
	/// The fade's cover: 0 clear, 1 the colour.
	public float alpha;
	string level;
	float elapsed;
	bool loaded;

	public static void FadeAndLoadLevel(string level, Color color, float fadeLength)
	{
		GameObject go = new GameObject("Fade");
		DontDestroyOnLoad(go);
		LevelLoadFade fade = go.AddComponent<LevelLoadFade>();
		fade.level = level;
		fade.color = color;
		fade.fadeTime = fadeLength;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (!loaded)
		{
			alpha = Mathf.Clamp01(elapsed / fadeTime);
			if (elapsed < fadeTime) return;
			loaded = true;
			elapsed = 0;
			Application.LoadLevel(level);
			return;
		}
		alpha = 1 - Mathf.Clamp01(elapsed / fadeTime);
		if (alpha <= 0) Destroy(gameObject);
	}
}
