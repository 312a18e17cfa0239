using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// The scene's part for a test: objects built under an inactive root, then activated.
static class Scene
{
	public static GameObject root;

	public static void Begin(int width = 720, int height = 1280)
	{
		Player.Reset();
		Player.screenWidth = width;
		Player.screenHeight = height;
		root = new GameObject("Scene");
		root.SetActive(false);
	}

	public static GameObject Add(string name, GameObject parent = null, string tag = null)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = (parent ?? root).transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		if (tag != null) go.tag = tag;
		return go;
	}

	public static T Add<T>(string name, GameObject parent = null) where T : Component { return Add(name, parent).AddComponent<T>(); }

	public static void Activate() { root.SetActive(true); }

	/// NGUI's layout: "UI Root" scaled 2/1280 with an orthographic camera of size 1 that carries UICamera.
	public static GameObject UIRoot()
	{
		GameObject ui = Add("UI Root");
		ui.transform.localScale = Vector3.one * (2f / 1280);
		GameObject cam = Add("Camera", ui);
		cam.transform.localPosition = new Vector3(0, 0, -1000);
		cam.AddComponent<Camera>().orthographic = true;
		cam.camera.orthographicSize = 1;
		cam.AddComponent<UICamera>();
		return ui;
	}

	/// A flat box collider of a widget's size.
	public static BoxCollider Box(GameObject go, float w, float h)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(w, h, 0);
		return box;
	}

	/// A screen point for a point in UI units (one unit a pixel of a 1280-high screen, the centre at 0).
	public static Vector2 Screen(float x, float y)
	{
		float k = Player.screenHeight / 1280f;
		return new Vector2(Player.screenWidth / 2f + x * k, Player.screenHeight / 2f + y * k);
	}

	/// What the scripts print while act runs.
	public static string Output(System.Action act)
	{
		System.IO.TextWriter before = System.Console.Out;
		System.IO.StringWriter printed = new System.IO.StringWriter();
		System.Console.SetOut(printed);
		try { act(); } finally { System.Console.SetOut(before); }
		return printed.ToString();
	}

	public static void Near(float expected, float actual, float tolerance = 0.05f)
	{
		Assert.True(Mathf.Abs(expected - actual) <= tolerance, "expected " + expected + ", got " + actual);
	}
}
