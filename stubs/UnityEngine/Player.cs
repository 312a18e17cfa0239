// The host: what the phone and the engine do around the scripts. The example and the tests drive it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Player
	{
		internal class Pending { public MonoBehaviour target; public string method; public float due, rate; }
		class Finger { public int id, tapCount; public TouchPhase phase; public Vector2 position, framePosition; public bool set; }

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static List<Pending> invokes = new List<Pending>();
		internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static List<Finger> fingers = new List<Finger>();
		static Vector3 hostMouse;
		static bool hostMouseHeld;

		internal static int frameCount;
		internal static string levelToLoad;
		internal static bool additive;

		public static int screenWidth = 720, screenHeight = 1280;
		public static Vector3 acceleration;
		/// What the devices did: sounds played (by the AudioSource's object name), URLs opened, Java calls, movies played.
		public static List<string> soundsPlayed = new List<string>(), urlsOpened = new List<string>(), javaCalls = new List<string>(), moviesPlayed = new List<string>();

		/// A fresh scene: no objects, prefs, input, time, prefabs, scenes or records.
		public static void Reset()
		{
			foreach (GameObject go in objects) go.destroyed = true;
			objects.Clear(); destroyQueue.Clear(); invokes.Clear(); prefabs.Clear(); scenes.Clear(); fingers.Clear();
			PlayerPrefs.values.Clear();
			soundsPlayed.Clear(); urlsOpened.Clear(); javaCalls.Clear(); moviesPlayed.Clear();
			frameCount = 0; levelToLoad = null; Application.loadedLevelName = null;
			screenWidth = 720; screenHeight = 1280;
			acceleration = Vector3.zero; hostMouse = Vector3.zero; hostMouseHeld = false;
			Input.touches = new Touch[0]; Input.mouseHeld = Input.mouseDown = Input.mouseUp = false;
			Input.mouse = Vector3.zero; Input.wheel = 0; Input.keysDown.Clear();
			cn.sharesdk.unity3d.ShareSDK.Forget();
		}

		/// The prefab that Resources.Load returns for path: an object outside the scene, to build children under.
		public static GameObject Prefab(string path)
		{
			GameObject go = new GameObject(System.IO.Path.GetFileName(path), false);
			prefabs[path] = go;
			return go;
		}

		/// The builder Application.LoadLevel calls for that level name.
		public static void Scene(string name, Action build) { scenes[name] = build; }

		public static void TouchBegin(Vector2 position, int finger = 0, int tapCount = 1)
		{
			fingers.RemoveAll(f => f.id == finger);
			fingers.Add(new Finger { id = finger, tapCount = tapCount, phase = TouchPhase.Began, position = position, framePosition = position, set = true });
		}

		public static void TouchMove(Vector2 position, int finger = 0) { Set(finger, TouchPhase.Moved, position); }
		public static void TouchEnd(int finger = 0) { Finger f = fingers.Find(x => x.id == finger); Set(finger, TouchPhase.Ended, f.position); }

		static void Set(int finger, TouchPhase phase, Vector2 position)
		{
			Finger f = fingers.Find(x => x.id == finger);
			f.phase = phase; f.position = position; f.set = true;
		}

		/// The mouse where no finger touches: its position, and whether its button is held.
		public static void Mouse(Vector2 position, bool held) { hostMouse = position; hostMouseHeld = held; }
		public static void Scroll(float wheel) { Input.wheel = wheel; }
		public static void Key(KeyCode key) { Input.keysDown.Add(key); }

		/// A tap: a touch that begins in one frame and ends in the next.
		public static void Tap(Vector2 position, int tapCount = 1)
		{
			TouchBegin(position, 0, tapCount); Frame();
			TouchEnd(); Frame();
		}

		/// One finger from one point to another in steps frames, then lifted.
		public static void Drag(Vector2 from, Vector2 to, int steps)
		{
			TouchBegin(from); Frame();
			for (int i = 1; i <= steps; i++) { TouchMove(from + (to - from) * ((float)i / steps)); Frame(); }
			TouchEnd(); Frame();
		}

		/// Steps frames: pending Awakes and Starts, FixedUpdate, Update, due Invokes, LateUpdate, OnGUI, destroys and a pending level load.
		public static void Frame(int count = 1)
		{
			for (int n = 0; n < count; n++)
			{
				ReadInput();
				foreach (MonoBehaviour mb in Running())
					if (!mb.started && mb.running) { mb.started = true; mb.Call("Start"); }
				// FixedUpdate runs exactly once per frame here; Unity runs it on a fixed timestep,
				// zero or several times a frame.
				Run("FixedUpdate"); Run("Update");
				foreach (Pending p in invokes.ToArray())
				{
					if (!p.target) { invokes.Remove(p); continue; }
					if (Time.time + 1e-4f < p.due) continue;
					if (p.rate > 0) p.due += p.rate; else invokes.Remove(p);
					p.target.Call(p.method);
				}
				// OnGUI runs once per frame; Unity calls it once per GUI event, several times a
				// frame.
				Run("LateUpdate"); Run("OnGUI");
				DestroyQueued();
				foreach (Finger f in fingers) { f.set = false; f.framePosition = f.position; }
				Input.wheel = 0; Input.keysDown.Clear();
				frameCount++;
				if (levelToLoad != null) LoadQueued();
			}
		}

		static void ReadInput()
		{
			fingers.RemoveAll(f => !f.set && f.phase == TouchPhase.Ended);
			var touches = new List<Touch>();
			foreach (Finger f in fingers)
			{
				if (!f.set) f.phase = TouchPhase.Stationary;
				touches.Add(new Touch { phase = f.phase, position = f.position, deltaPosition = f.position - f.framePosition, tapCount = f.tapCount });
			}
			Input.touches = touches.ToArray();
			bool wasHeld = Input.mouseHeld;
			Vector3 last = Input.mouse;
			if (touches.Count > 0)
			{
				Input.mouse = touches[0].position;
				Input.mouseHeld = touches[0].phase != TouchPhase.Ended;
				last = Input.mouse - (Vector3)touches[0].deltaPosition;
			}
			else { Input.mouse = hostMouse; Input.mouseHeld = hostMouseHeld; }
			Input.mouseDown = Input.mouseHeld && !wasHeld;
			Input.mouseUp = wasHeld && !Input.mouseHeld;
			Input.mouseDelta = Input.mouse - last;
		}

		static List<MonoBehaviour> Running()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour && ((MonoBehaviour)c).running) list.Add((MonoBehaviour)c);
			return list;
		}

		static void Run(string message)
		{
			foreach (MonoBehaviour mb in Running())
				if (mb.running && mb.started && !mb.destroyed) mb.Call(message);
		}

		/// Calls Awake, OnEnable and OnDisable where an object's activity or a behaviour's enabled state changed.
		internal static void Refresh(GameObject go)
		{
			bool active = go.activeInHierarchy;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.destroyed) continue;
				if (active && !mb.awoken) { mb.awoken = true; mb.Call("Awake"); }
				bool run = active && mb.enabled && go.activeInHierarchy;
				if (run != mb.running) { mb.running = run; mb.Call(run ? "OnEnable" : "OnDisable"); }
			}
			foreach (Transform child in go.transform.children.ToArray()) Refresh(child.gameObject);
		}

		static void DestroyQueued()
		{
			while (destroyQueue.Count > 0)
			{
				Object o = destroyQueue[0];
				destroyQueue.RemoveAt(0);
				if (o.destroyed) continue;
				GameObject go = o as GameObject;
				if (go != null) { DestroyTree(go); if (go.transform.mParent != null) go.transform.mParent.children.Remove(go.transform); }
				else DestroyComponent((Component)o);
			}
		}

		static void DestroyTree(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray()) DestroyTree(child.gameObject);
			foreach (Component c in go.components.ToArray()) DestroyComponent(c);
			go.destroyed = true;
			objects.Remove(go);
		}

		static void DestroyComponent(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			// Only OnDisable is sent; Unity also sends OnDestroy to destroyed behaviours that had
			// been active.
			if (mb != null && mb.running) { mb.running = false; mb.Call("OnDisable"); }
			c.destroyed = true;
			c.gameObject.components.Remove(c);
		}

		static void LoadQueued()
		{
			string name = levelToLoad;
			levelToLoad = null;
			// An unregistered level name still destroys the current scene and builds nothing;
			// Unity refuses to load a level missing from the build and keeps the scene.
			if (!additive)
				foreach (GameObject go in objects.ToArray())
					if (go.transform.mParent == null && go.live && !go.keep && !go.destroyed) DestroyTree(go);
			Application.loadedLevelName = name;
			Action build;
			if (scenes.TryGetValue(name, out build)) build();
		}
	}
}
