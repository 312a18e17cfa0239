/*
 * Checks the ring of 27 models. It spins with a drag, coasts, snaps with an iTween to the nearest
 * of 27 slots, and hides models at middle distances from the camera. A tap on the front model
 * loads its scene. Also checks that the leaf follows its iTween path and that the info point pops
 * in at showY. BuildRing keeps the ring and the camera in fields for the tests.
 */
using UnityEngine;
using Xunit;

public class RingLeafPointTests
{
	GameObject ring;
	Transform cam;

	/// The ring: 27 models named 1..27 with colliders, laid out by Main and turned by Rotate; the camera at the front model.
	void BuildRing()
	{
		Scene.Begin();
		Camera c = Scene.Add<Camera>("Main Camera");
		c.gameObject.tag = "MainCamera";
		cam = c.transform;
		cam.localPosition = new Vector3(0, 0, -1.1f);
		ring = Scene.Add("ring");
		// Each model gets a 0.05 box so a tap can hit it.
		for (int i = 1; i <= 27; i++) Scene.Add(i.ToString(), ring).AddComponent<BoxCollider>().size = Vector3.one * 0.05f;
		ring.AddComponent<Main>();
		ring.AddComponent<Rotate>().obj_Camera = c.gameObject;
		Scene.Activate();
		Player.Frame();
	}

	[Fact]
	public void RingSpinsCoastsAndSnapsToTheNearestSlot()
	{
		BuildRing();
		ring.transform.localRotation = Quaternion.Euler(0, 20, 0);
		Player.Drag(new Vector2(200, 1250), new Vector2(500, 1250), 15);
		float released = ring.transform.localEulerAngles.y;
		Player.Frame();
		float first = Mathf.Abs(ring.transform.localEulerAngles.y - released);
		Assert.True(first > 0.3f, "first step " + first);
		// snapFrom stays -1 until a frame finds an iTween on the ring, which marks the start of
		// the snap. The search gives up after 200 frames.
		float snapFrom = -1;
		for (int i = 0; i < 200 && snapFrom < 0; i++)
		{
			Player.Frame();
			if (ring.GetComponent<iTween>() != null) snapFrom = ring.transform.localEulerAngles.y;
		}
		Assert.True(snapFrom >= 0, "no snap");
		Player.Frame(120);
		// The snap moves less than half a slot, where a slot is 360 / 27 ≈ 13.33 degrees. It lands
		// on a multiple of a slot, and the added 0.005 stops a value just under a multiple from
		// wrapping to near 13.33.
		Assert.True(Mathf.Abs(snapFrom - ring.transform.localEulerAngles.y) < 13.33f / 2, snapFrom + " snapped to " + ring.transform.localEulerAngles.y);
		Scene.Near(0, (ring.transform.localEulerAngles.y + 0.005f) % 13.33f, 0.01f);
		foreach (Transform child in ring.transform)
		{
			float d = Vector3.Distance(child.position, cam.position);
			// Models within 0.23 of the camera or farther than 1.22 are shown. Those in between
			// are hidden.
			Assert.Equal(d <= 0.23f || d > 1.22f, child.gameObject.activeSelf);
		}
	}

	[Fact]
	public void TapOnAModelLoadsItsScene()
	{
		BuildRing();
		Transform front = null;
		foreach (Transform child in ring.transform)
			if (child.gameObject.activeSelf && (front == null || Vector3.Distance(child.position, cam.position) < Vector3.Distance(front.position, cam.position))) front = child;
		Player.Tap(Camera.main.WorldToScreenPoint(front.position));
		Assert.Equal("model" + front.name, Application.loadedLevelName);
	}

	[Fact]
	public void LeafWalksItsPathEveryTwentySeconds()
	{
		Scene.Begin();
		iTweenPath path = Scene.Add<iTweenPath>("path");
		path.pathName = "yezi";
		path.nodes.Add(new Vector3(0, 0, 0)); path.nodes.Add(new Vector3(10, 0, 0)); path.nodes.Add(new Vector3(10, 10, 0));
		Yezi leaf = Scene.Add<Yezi>("leaf");
		Scene.Activate();
		Player.Frame(601);
		// After 601 frames the leaf is at the path's second node. Nine hundred frames later it is
		// at (5, 0, 0) on the first segment.
		Assert.True(Vector3.Distance(new Vector3(10, 0, 0), leaf.transform.position) < 0.1f, leaf.transform.position.ToString());
		Player.Frame(900);
		Assert.True(Vector3.Distance(new Vector3(5, 0, 0), leaf.transform.position) < 0.1f, leaf.transform.position.ToString());
	}

	[Fact]
	public void InfoPointPopsInOnceAtShowYUntilHidden()
	{
		Scene.Begin();
		GameObject page = Scene.Add("page");
		ShowPoint point = page.AddComponent<ShowPoint>();
		point.showY = 100;
		point.buttonObj = Scene.Add("button", page);
		Scene.Activate();
		Player.Frame(30);
		// Until the page reaches showY, the button stays at zero scale.
		Assert.Equal(Vector3.zero, point.buttonObj.transform.localScale);
		page.transform.localPosition = new Vector3(0, 100, 0);
		Player.Frame(40);
		Assert.Equal(Vector3.one, point.buttonObj.transform.localScale);
		point.buttonObj.transform.localScale = new Vector3(2, 2, 2);
		Player.Frame(40);
		// The pop-in happens only once, so a scale set afterwards is left alone.
		Assert.Equal(new Vector3(2, 2, 2), point.buttonObj.transform.localScale);
		page.transform.localPosition = Vector3.zero;
		point.HidePoint();
		Player.Frame(40);
		// HidePoint resets the button to zero. It pops in again once y reaches 150, above showY.
		Assert.Equal(Vector3.zero, point.buttonObj.transform.localScale);
		page.transform.localPosition = new Vector3(0, 150, 0);
		Player.Frame(40);
		Assert.Equal(Vector3.one, point.buttonObj.transform.localScale);
	}
}
