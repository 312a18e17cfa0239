/*
 * Checks the 3D model viewer: drag rotation with coasting, pinch zoom held between zommMin and
 * zommMax, and tilt steering. It also covers the double-tap open and close animation with its
 * sounds, the close button and the help overlay. BuildModelScene builds the shared scene with
 * three parts, each with a start position and an open position. The fields keep the parts and the
 * animationModel so the tests can read them.
 */
using UnityEngine;
using Xunit;

public class ModelViewerTests
{
	GameObject model;
	GameObject[] parts = new GameObject[3];
	animationModel anim;

	/// A model scene: the model with its parts, "SOUND" with the open and close sounds, a MainCamera.
	void BuildModelScene(int single = 1, int indexOff = -1)
	{
		Scene.Begin();
		Scene.Add<Camera>("Main Camera").gameObject.tag = "MainCamera";
		GameObject sound = Scene.Add("SOUND");
		ModelSound ms = sound.AddComponent<ModelSound>();
		ms.music_open = Scene.Add<AudioSource>("open", sound);
		ms.music_close = Scene.Add<AudioSource>("close", sound);
		model = Scene.Add("model");
		RotateZomm rz = model.AddComponent<RotateZomm>();
		rz.zommMin = 0.8f; rz.zommMax = 1.2f;
		model.AddComponent<Gyro3>();
		anim = model.AddComponent<animationModel>();
		// single and indexOff pass through unchanged, so the theories can vary how the parts open
		// and which sounds play.
		anim.single = single; anim.indexOff = indexOff;
		anim.initVec = new Vector3[3]; anim.moveToVec = new Vector3[3];
		for (int i = 0; i < 3; i++)
		{
			parts[i] = Scene.Add("part" + i, model);
			anim.initVec[i] = parts[i].transform.localPosition = new Vector3(i, 0, 0);
			anim.moveToVec[i] = new Vector3(i, 2 + i, 0);
		}
		anim.obj1 = parts;
		// Per-part delays: part 0 starts at once, and parts 1 and 2 start after 0.2 and 0.3.
		anim.OpenDelayTimes = new float[] { 0, 0.2f, 0.3f };
		anim.CloseDTimes = new float[] { 0, 0.2f, 0.3f };
		Scene.Activate();
		Player.Frame();
	}

	static void DoubleTap()
	{
		// One touch at the screen centre, with 2 as its third argument, begun and ended on
		// separate frames.
		Player.TouchBegin(new Vector2(360, 640), 0, 2); Player.Frame();
		Player.TouchEnd(); Player.Frame();
	}

	/// <summary>
	/// Counts how often Player recorded the named sound.
	/// </summary>
	static int Count(string sound) { return Player.soundsPlayed.FindAll(s => s == sound).Count; }

	[Fact]
	public void DragTurnsAndCoastsPinchScalesAndTiltTakesOverAgain()
	{
		BuildModelScene();
		Player.Drag(new Vector2(300, 640), new Vector2(500, 640), 10);
		Quaternion released = model.transform.rotation;
		Player.Frame();
		// Compares the turn per frame right after release with the turn 60 frames later. It must
		// shrink but not yet stop.
		float first = released.eulerAngles.y - model.transform.eulerAngles.y;
		Player.Frame(60);
		Quaternion later = model.transform.rotation;
		Player.Frame();
		float second = later.eulerAngles.y - model.transform.eulerAngles.y;
		Assert.True(first > 0.5f && second < first && second > 0, first + " then " + second);

		Player.TouchBegin(new Vector2(300, 640), 0); Player.TouchBegin(new Vector2(420, 640), 1); Player.Frame();
		// The fingers start 120 apart and end 920 apart. That pulls the scale past zommMax of 1.2
		// but not past 1.5 × 1.05.
		for (int i = 1; i <= 20; i++) { Player.TouchMove(new Vector2(300 - 20 * i, 640), 0); Player.TouchMove(new Vector2(420 + 20 * i, 640), 1); Player.Frame(); }
		float pinched = model.transform.localScale.x;
		Assert.True(pinched > 1.2f && pinched < 1.5f * 1.05f, "scale " + pinched);
		Player.TouchEnd(1); Player.Frame();
		Player.TouchEnd(0); Player.Frame(40);
		// After both fingers lift, the scale eases back to exactly zommMax.
		Scene.Near(1.2f, model.transform.localScale.x, 1e-4f);

		Player.Frame(480);
		Quaternion still = model.transform.rotation;
		// After the idle frames, tilt steers again. The tilt changes by 0.61 − 0.26 = 0.35
		// radians, about 20 degrees, and the model's y turns by the same amount.
		Player.acceleration = new Vector3(Mathf.Sin(0.26f), 0.001f, -Mathf.Cos(0.26f)); Player.Frame(60);
		Player.acceleration = new Vector3(Mathf.Sin(0.61f), 0.001f, -Mathf.Cos(0.61f)); Player.Frame(90);
		Scene.Near(20, model.transform.eulerAngles.y - still.eulerAngles.y, 1f);
	}

	[Fact]
	public void DoubleTapTakesTheJointApartAndPutsItBack()
	{
		BuildModelScene();
		DoubleTap();
		Player.Frame(5);
		// Five frames in, part 0 (no delay) has left its start, while part 2 (0.3 delay) has not.
		Assert.NotEqual(anim.initVec[0], parts[0].transform.localPosition);
		Assert.Equal(anim.initVec[2], parts[2].transform.localPosition);
		Quaternion turned = model.transform.rotation;
		Player.Drag(new Vector2(300, 640), new Vector2(500, 640), 5);
		DoubleTap();
		// While the parts are opening, neither the drag nor a second double tap changes the
		// rotation.
		Assert.Equal(turned.eulerAngles, model.transform.eulerAngles);
		Player.Frame(90);
		for (int i = 0; i < 3; i++) Assert.Equal(anim.moveToVec[i], parts[i].transform.localPosition);
		// Each part plays the open sound once.
		Assert.Equal(3, Count("open"));

		// Key A closes in reverse order: part 2 moves first while part 0 still sits open.
		Player.Key(KeyCode.A); Player.Frame(10);
		Assert.NotEqual(anim.moveToVec[2], parts[2].transform.localPosition);
		Assert.Equal(anim.moveToVec[0], parts[0].transform.localPosition);
		Player.Frame(90);
		for (int i = 0; i < 3; i++) Assert.Equal(anim.initVec[i], parts[i].transform.localPosition);
		Assert.Equal(3, Count("close"));
		// Once the joint is closed, dragging turns the model again.
		Player.Drag(new Vector2(300, 640), new Vector2(500, 640), 5);
		Assert.NotEqual(turned, model.transform.rotation);
	}

	[Fact]
	public void WithSingleThreeTheLastPartTurnsInsteadOfMoving()
	{
		BuildModelScene(3);
		DoubleTap(); Player.Frame(100);
		Assert.Equal(anim.initVec[2], parts[2].transform.localPosition);
		// With single 3 the last part stays in place and turns to 300 on x. Closing turns it back
		// to 270.
		Scene.Near(300, parts[2].transform.localEulerAngles.x, 0.01f);
		Assert.Equal(anim.moveToVec[1], parts[1].transform.localPosition);
		DoubleTap(); Player.Frame(100);
		Scene.Near(270, parts[2].transform.localEulerAngles.x);
		Assert.Equal(anim.initVec[0], parts[0].transform.localPosition);
		// With only that part in obj1, three double taps leave it open again at 300.
		anim.obj1 = new[] { parts[2] };
		for (int i = 0; i < 3; i++) { DoubleTap(); Player.Frame(100); }
		Scene.Near(300, parts[2].transform.localEulerAngles.x, 0.01f);
	}

	[Theory]
	[InlineData(0, -1, 1, 3)]
	[InlineData(1, 1, 2, 2)]
	public void OpenAndCloseSoundsFollowSingleAndIndexOff(int single, int indexOff, int opens, int closes)
	{
		BuildModelScene(single, indexOff);
		DoubleTap(); Player.Frame(100);
		DoubleTap(); Player.Frame(100);
		Assert.Equal(opens, Count("open"));
		Assert.Equal(closes, Count("close"));
	}

	[Fact]
	public void CloseButtonLeavesOnlyOnceHelpWasSeen()
	{
		Scene.Begin();
		Scene.Add<Model>("model");
		int loads = 0;
		Player.Scene("NO_SENCE", () => loads++);
		Scene.Activate();
		Player.Frame();
		Vector2 button = new Vector2(360, 1280 - 1074);
		Player.Tap(button);
		Player.Frame(60);
		Assert.Equal(0, loads);
		Globe.b_POINT_BUTTON = Globe.b_TOP_DRAG_VIEW = Globe.InModelButtonEnable = false;
		PlayerPrefs.SetString(Globe.Help3D_KEY, Globe.HelpVal);
		Player.Tap(button);
		Assert.False(Globe.ToMenuBackButtonEnable);
		Assert.True(Globe.InModelButtonEnable && Globe.b_POINT_BUTTON && Globe.b_TOP_DRAG_VIEW);
		Player.Tap(button);
		Player.Frame(60);
		Assert.Equal(1, loads);
		Assert.Equal("NO_SENCE", Application.loadedLevelName);
	}

	[Fact]
	public void HelpOverlayShowsThePinchThenFadesAndStoresTheKey()
	{
		Scene.Begin();
		GameObject view = Scene.Add("help3d");
		view.AddComponent<Renderer>();
		help_3dView help = view.AddComponent<help_3dView>();
		help._double = Scene.Add("double", view);
		help._pinch = Scene.Add("pinch", view);
		help._pinch.SetActive(false);
		Scene.Activate();
		Player.Tap(new Vector2(360, 640));
		Assert.False(help._double.activeSelf);
		Assert.True(help._pinch.activeSelf);
		Player.Tap(new Vector2(360, 640));
		Player.Frame(10);
		Assert.True(view.renderer.material.color.a < 1);
		Assert.Equal("", PlayerPrefs.GetString(Globe.Help3D_KEY));
		Player.Frame(30);
		Assert.Equal(Globe.HelpVal, PlayerPrefs.GetString(Globe.Help3D_KEY));
		Assert.True(view == null);
	}
}
