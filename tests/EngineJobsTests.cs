/*
 * Checks one engine-side component at a time, each in a scene of its own. The order is Scene.Begin
 * (optionally with a screen width and height), then the objects, then Scene.Activate, then input
 * through Player (acceleration or scroll) and frames. Expected values come from the geometry of
 * each setup, so changing a setup's numbers changes its expectations with them.
 */
using UnityEngine;
using Xunit;

public class EngineJobsTests
{
	[Fact]
	public void RingLayoutPlacesChildrenOnTheUnitCircle()
	{
		Scene.Begin();
		GameObject ring = Scene.Add("ring");
		for (int i = 0; i < 27; i++) Scene.Add("m" + i, ring);
		ring.AddComponent<Main>();
		Scene.Activate();
		Player.Frame();
		for (int i = 0; i < 27; i++)
		{
			Vector3 p = ring.transform.GetChild(i).localPosition;
			// Child i is expected 13.33·(i + 1) degrees round the XZ plane, so child 0 at 13.33°
			// and child 26 at 359.91°, with y left at 0.
			float a = 13.33f * (i + 1) * Mathf.PI / 180;
			Scene.Near(Mathf.Cos(a), p.x, 1e-4f);
			Scene.Near(Mathf.Sin(a), p.z, 1e-4f);
			Assert.Equal(0, p.y);
		}
	}

	static void Tilt(float degrees)
	{
		float r = degrees * Mathf.PI / 180;
		// Gravity tilted in the XZ plane by the given degrees: 0° gives (0, 0.001, −1). The small
		// y keeps every component nonzero, unlike the exact-zero test, and 90 frames let the turn
		// settle.
		Player.acceleration = new Vector3(Mathf.Sin(r), 0.001f, -Mathf.Cos(r));
		Player.Frame(90);
	}

	[Fact]
	public void TiltTurnsTheObjectPastTenDegreesAndNotWhileDetached()
	{
		Scene.Begin();
		Gyro3 gyro = Scene.Add<Gyro3>("model");
		Scene.Activate();
		// Tilts of 1° and 8° leave the yaw at 0, and 15° then 35° bring it to 20; while detached,
		// 55° changes nothing; after attaching, 60° still leaves 20, and 72° then 82° bring it to
		// 30.
		Tilt(1);
		Tilt(8);
		Scene.Near(0, gyro.transform.eulerAngles.y, 0.01f);
		Tilt(15);
		Tilt(35);
		Scene.Near(20, gyro.transform.eulerAngles.y, 0.1f);
		gyro.DetachGyro();
		Tilt(55);
		Scene.Near(20, gyro.transform.eulerAngles.y, 0.1f);
		gyro.AttachGyro();
		Tilt(60);
		Scene.Near(20, gyro.transform.eulerAngles.y, 0.1f);
		Tilt(72);
		Tilt(82);
		Scene.Near(30, gyro.transform.eulerAngles.y, 0.1f);
	}

	[Fact]
	public void TiltWithAnExactZeroComponentCountsAsLevel()
	{
		Scene.Begin();
		Gyro3 gyro = Scene.Add<Gyro3>("model");
		Scene.Activate();
		// Both readings have y exactly 0, and the rotation is expected to stay identity even at a
		// large x.
		Player.acceleration = new Vector3(0.5f, 0, -0.8f);
		Player.Frame(30);
		Player.acceleration = new Vector3(0.9f, 0, -0.3f);
		Player.Frame(30);
		Assert.Equal(Quaternion.identity.eulerAngles, gyro.transform.eulerAngles);
	}

	[Fact]
	public void WheelZoomStepsTheFieldOfViewWithinItsRange()
	{
		Scene.Begin();
		Camera cam = Scene.Add<Camera>("Main Camera");
		Scene.Add<ZommCamera>("zoom").MainCamera = cam;
		Scene.Activate();
		Player.Frame();
		// One notch forward gives 50; −5 reaches the 100 ceiling and −1 more holds it there; 10
		// drops to the 20 floor, and a frame with no scroll leaves it.
		Player.Scroll(1); Player.Frame();
		Assert.Equal(50, cam.fieldOfView);
		Player.Scroll(-5); Player.Frame();
		Assert.Equal(100, cam.fieldOfView);
		Player.Scroll(-1); Player.Frame();
		Assert.Equal(100, cam.fieldOfView);
		Player.Scroll(10); Player.Frame();
		Assert.Equal(20, cam.fieldOfView);
		Player.Frame();
		Assert.Equal(20, cam.fieldOfView);
	}

	[Theory]
	[InlineData(1080, 1440, 0.75f)]
	[InlineData(1080, 1920, 1f)]
	public void ScreenFitShrinksTheUICameraOnWiderScreens(int width, int height, float size)
	{
		// The expected size is 1 for 1080×1920 and 0.75 for 1080×1440, which equals 1440/1920;
		// Globe.spaceVal gets the same number, and no frame runs, so the fit happens during
		// Activate.
		Scene.Begin(width, height);
		GameObject ui = Scene.Add("UI Root");
		ui.AddComponent<Camera>().orthographicSize = 1;
		ui.AddComponent<UICameraAdjustor>();
		Scene.Activate();
		Scene.Near(size, ui.camera.orthographicSize, 1e-5f);
		Scene.Near(size, Globe.spaceVal, 1e-5f);
	}

	[Fact]
	public void ViewportFitsItsCameraBetweenTheAnchors()
	{
		Scene.Begin(1000, 800);
		Camera main = Scene.Add<Camera>("Main Camera");
		main.gameObject.tag = "MainCamera";
		main.orthographic = true;
		main.orthographicSize = 4;
		GameObject topLeft = Scene.Add("topLeft"), bottomRight = Scene.Add("bottomRight");
		topLeft.transform.localPosition = new Vector3(-4, 2, 0);
		bottomRight.transform.localPosition = new Vector3(0, -2, 0);
		GameObject mini = Scene.Add("mini");
		UIViewport viewport = mini.AddComponent<UIViewport>();
		viewport.topLeft = topLeft.transform;
		viewport.bottomRight = bottomRight.transform;
		viewport.fullSize = 2;
		Scene.Activate();
		Player.Frame();
		// Screen 1000×800 and size 4 give a view 10 wide and 8 high around the origin, so the
		// anchors map to x (−4 + 5)/10 = 0.1, y (−2 + 4)/8 = 0.25, width 4/10 = 0.4 and height 4/8
		// = 0.5.
		Rect r = mini.camera.rect;
		Scene.Near(0.1f, r.x, 1e-4f); Scene.Near(0.25f, r.y, 1e-4f);
		Scene.Near(0.4f, r.width, 1e-4f); Scene.Near(0.5f, r.height, 1e-4f);
		Scene.Near(1f, mini.camera.orthographicSize, 1e-4f);
	}

	[Fact]
	public void SmokeFlipsEveryThreeSecondsAndShadowFollowsItsTexture()
	{
		Scene.Begin();
		GameObject smoke = Scene.Add("smoke");
		smoke.AddComponent<Smoke>();
		Shadow shadow = Scene.Add<Shadow>("shadow");
		shadow.gameObject.AddComponent<Renderer>();
		shadow.t = new RenderTexture();
		Scene.Activate();
		// The y flip is expected between frames 170 and 185, and back to 0 by frame 365. The
		// shadow's material holds the very RenderTexture object, and a new one is picked up within
		// one frame.
		Player.Frame(170);
		Scene.Near(0, smoke.transform.localEulerAngles.y);
		Assert.Same(shadow.t, shadow.renderer.material.mainTexture);
		Player.Frame(15);
		Scene.Near(180, smoke.transform.localEulerAngles.y);
		Player.Frame(180);
		Scene.Near(0, smoke.transform.localEulerAngles.y);
		shadow.t = new RenderTexture();
		Player.Frame();
		Assert.Same(shadow.t, shadow.renderer.material.mainTexture);
	}
}
