// The start: does the engine's part (the opening menu scene and the model scenes), then plays a short scripted session.
using UnityEngine;

static class Program
{
	/// <summary>
	/// Set by BuildModel at each model-level build, so it holds the latest model scene's
	/// animationModel; Main reads its parts last.
	/// </summary>
	static animationModel model;

	/// <summary>
	/// Child of parent at zero local position and unit scale; callers set only what differs.
	/// </summary>
	static GameObject Add(string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		return go;
	}

	/// <summary>
	/// Zero depth: a flat box in the object's XY plane.
	/// </summary>
	static void Box(GameObject go, float w, float h) { go.AddComponent<BoxCollider>().size = new Vector3(w, h, 0); }

	/// The opening scene: "UI Root" with its camera, the language, the music, the model scroll menu and the intro video.
	static void BuildMenu()
	{
		GameObject root = new GameObject("menu scene");
		// Built inactive: Player.Refresh calls Awake and OnEnable only on active objects, so no
		// script runs before the fields below are wired; SetActive(true) at the end wakes them
		// all.
		root.SetActive(false);
		GameObject ui = Add("UI Root", root);
		// 2/1280 maps the default 1280-pixel screen height onto the camera's 2-unit view
		// (orthographicSize 1), so one UI Root unit is one pixel: the screen top, y 1280, is local
		// y 640.
		ui.transform.localScale = Vector3.one * (2f / 1280);
		GameObject cam = Add("Camera", ui);
		// Behind the widgets at z 0, looking along +z.
		cam.transform.localPosition = new Vector3(0, 0, -1000);
		cam.AddComponent<Camera>().orthographic = true;
		cam.camera.orthographicSize = 1;
		cam.AddComponent<UICamera>();
		Add("language", root).AddComponent<DevLanguage>();
		Add("model", Add("MODELS", root));
		Add("menu", Add("MENU_ALL", root));
		GameObject sound = Add("sound", root);
		sound.AddComponent<BgSound>().bgMusic = Add("music", sound).AddComponent<AudioSource>();

		GameObject models = Add("models", ui);
		models.AddComponent<UIPanel>().baseClipRegion = new Vector4(0, 0, 720, 1280);
		models.AddComponent<UIScrollView>();
		models.AddComponent<SpringPanel>().enabled = false;
		GameObject grid = Add("grid", models);
		// Items are also placed by hand at 720 times i, so item 26 starts at x 18720.
		grid.AddComponent<UIGrid>().cellWidth = 720;
		// One item per level, model1 to model27.
		for (int i = 0; i < 27; i++)
		{
			GameObject item = Add(i.ToString(), grid);
			item.transform.localPosition = new Vector3(720 * i, 0, 0);
			GameObject button = Add("button", item);
			Box(button, 400, 400);
			button.AddComponent<models_button>();
		}
		ShowModelName names = models.AddComponent<ShowModelName>();
		// Label and drag strip sit under UI Root, not under models, so scrolling leaves them in
		// place; the strip spans y -650 to -550.
		names.label_obj = Add("name", ui);
		names.label_obj.AddComponent<UILabel>();
		names.label_obj.transform.localPosition = new Vector3(0, -520, 0);
		names.dragObj = Add("info drag", ui);
		Box(names.dragObj, 720, 100);
		names.dragObj.transform.localPosition = new Vector3(0, -600, 0);

		GameObject panel = Add("video", ui);
		panel.AddComponent<UIPanel>();
		GameObject movie = Add("movie", panel);
		MobileMovieTexture texture = movie.AddComponent<MobileMovieTexture>();
		texture.m_path = "intro.mp4";
		texture.length = 2;
		movie.AddComponent<movie_Action>();
		GameObject skip = Add("skip", panel);
		Box(skip, 200, 100);
		skip.transform.localPosition = new Vector3(0, -500, 0);
		video_button video = skip.AddComponent<video_button>();
		video.movieObj = movie; video.modelsObj = models; video.starObj = Add("star", ui);
		root.SetActive(true);
	}

	/// A model scene: the camera, "SOUND" with the open and close sounds, the model and its three parts.
	static void BuildModel()
	{
		GameObject root = new GameObject("model scene");
		// Inactive while wired, as in BuildMenu.
		root.SetActive(false);
		GameObject cam = Add("Main Camera", root);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		GameObject sound = Add("SOUND", root);
		ModelSound ms = sound.AddComponent<ModelSound>();
		ms.music_open = Add("open", sound).AddComponent<AudioSource>();
		ms.music_close = Add("close", sound).AddComponent<AudioSource>();
		GameObject joint = Add("joint", root);
		joint.transform.localPosition = new Vector3(0, 0, 5);
		joint.AddComponent<RotateZomm>();
		joint.AddComponent<Gyro3>();
		model = joint.AddComponent<animationModel>();
		model.obj1 = new GameObject[3];
		model.initVec = new Vector3[3];
		model.moveToVec = new Vector3[3];
		for (int i = 0; i < 3; i++)
		{
			model.obj1[i] = Add("part" + i, joint);
			// initVec[i] and the local position get one value: part 2 starts at y 1, with a
			// moveToVec of y 3.
			model.initVec[i] = model.obj1[i].transform.localPosition = new Vector3(0, i * 0.5f, 0);
			model.moveToVec[i] = new Vector3(0, i * 1.5f, 0);
		}
		model.OpenDelayTimes = new float[] { 0, 0.2f, 0.2f };
		model.CloseDTimes = new float[] { 0, 0.2f, 0.2f };
		root.SetActive(true);
	}

	static void Say(string line) { System.Console.WriteLine("> " + line); }

	/// <summary>
	/// Find sees only active objects; with no active object named name this throws a
	/// NullReferenceException.
	/// </summary>
	static string Name() { return GameObject.Find("name").GetComponent<UILabel>().text; }

	static void Main()
	{
		// Reset clears the scene builders too, so it must precede the Scene calls.
		Player.Reset();
		Player.Scene("menu", BuildMenu);
		for (int n = 1; n <= 27; n++) Player.Scene("model" + n, BuildModel);
		Application.LoadLevel("menu");
		Player.Frame(2);
		Say("language: " + Localization.language + "; name shown: " + Name());

		Player.Frame(15);
		Say("intro playing; model menu moved aside to x " + GameObject.Find("models").transform.localPosition.x);
		Player.Frame(320);
		Say("intro ended; model menu back at x " + GameObject.Find("models").transform.localPosition.x + "; help shown: " + (GameObject.Find("MenuHelpView(Clone)") != null));

		// 400 pixels left in 10 steps of 40; with its begin and end frames, Drag steps 12 frames.
		Player.Drag(new Vector2(540, 640), new Vector2(140, 640), 10);
		Player.Frame(120);
		Say("dragged one model: name shown: " + Name() + "; model index " + Globe.modelCurrentIndex);

		Player.Tap(new Vector2(360, 640));
		Player.Frame(70);
		Say("tapped the centred model; level loaded: " + Application.loadedLevelName);

		// tapCount 2, held one frame, then lifted.
		Player.TouchBegin(new Vector2(360, 640), 0, 2); Player.Frame();
		Player.TouchEnd(); Player.Frame(100);
		foreach (GameObject part in model.obj1) Say(part.name + " at " + part.transform.localPosition);
	}
}
