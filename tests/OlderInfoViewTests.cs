/*
 * Checks the older info pages: swiping between three sheets, and vertical drags that open and
 * close a sheet. It also covers a pager that destroys and loads pages, the info panel tween, the
 * top drag, a fast upward mouse drag and an additive model load. BuildSheets lays info1..info3
 * side by side at x -720, 0 and 720, all at the given y. Each sheet has its own panel and a drag
 * limited to the vertical.
 */
using UnityEngine;
using Xunit;

public class OlderInfoViewTests
{
	GameObject[] sheets = new GameObject[3];

	/// InfosManage with info1..info3, each a 2000-high sheet under its own panel.
	void BuildSheets(float y)
	{
		Scene.Begin();
		GameObject ui = Scene.UIRoot();
		GameObject manager = Scene.Add("manager", ui);
		manager.AddComponent<InfosManage>();
		GameObject info = Scene.Add("_info", ui);
		for (int i = 0; i < 3; i++)
		{
			GameObject sheet = sheets[i] = Scene.Add("info" + (i + 1), Scene.Add<UIPanel>("panel", manager).gameObject);
			sheet.transform.localPosition = new Vector3(720 * (i - 1), y, 0);
			sheet.AddComponent<UIWidget>().height = 2000;
			Scene.Box(sheet, 720, 2000);
			sheet.AddComponent<UIDragObject>().dragMovement = new Vector3(0, 1, 0);
			sheet.AddComponent<TopDragInfo>()._info = info;
		}
		Scene.Activate();
		Player.Frame();
	}

	[Fact]
	public void SwipingASheetActivatesTheNextOne()
	{
		BuildSheets(0);
		// A 460 swipe to the left moves the middle sheet out to -720 and brings info3 to 0.
		Player.Drag(Scene.Screen(200, 0), Scene.Screen(-260, 0), 10);
		Player.Frame(90);
		Scene.Near(-720, sheets[1].transform.localPosition.x, 0.01f);
		Scene.Near(0, sheets[2].transform.localPosition.x, 0.01f);
		Assert.True(sheets[2].GetComponent<TopDragInfo>().enabled && sheets[2].collider.enabled);
		Assert.False(sheets[1].GetComponent<TopDragInfo>().enabled || sheets[1].collider.enabled || sheets[0].collider.enabled);
		// The panels of sheets not in front share depth 6, and the active sheet's panel gets 7.
		Assert.Equal(new[] { 6, 6, 7 }, System.Array.ConvertAll(sheets, s => s.transform.parent.GetComponent<UIPanel>().depth));
	}

	[Fact]
	public void VerticalDragsOpenAndCloseTheSheet()
	{
		// The sheets start at -1490. A 600 upward drag opens the middle sheet to -360, and a
		// downward drag sends it back.
		BuildSheets(-1490);
		Player.Drag(Scene.Screen(0, -600), Scene.Screen(0, 0), 12);
		Player.Frame(90);
		Scene.Near(-360, sheets[1].transform.localPosition.y, 0.01f);
		Player.Drag(Scene.Screen(0, 500), Scene.Screen(0, -100), 12);
		Player.Frame(90);
		Scene.Near(-1490, sheets[1].transform.localPosition.y, 0.01f);
		// Closing the sheet also puts _info back at the origin.
		Assert.Equal(Vector3.zero, GameObject.Find("_info").transform.localPosition);
		Player.Drag(Scene.Screen(0, -600), Scene.Screen(0, 0), 12);
		Player.Frame(90);
		Scene.Near(-360, sheets[1].transform.localPosition.y, 0.01f);
	}

	[Fact]
	public void TestPagesSwipeAndLoadANewPage()
	{
		Scene.Begin();
		GameObject ui = Scene.UIRoot();
		TestMOve move = Scene.Add<TestMOve>("test", ui);
		GameObject holder = Scene.Add("pages", move.gameObject);
		GameObject prefab = Player.Prefab("testInfo/test_info1");
		move.objs = new GameObject[3];
		// Three pages plus the prefab as a fourth. Only the middle page's TestUP starts enabled.
		for (int i = 0; i < 4; i++)
		{
			GameObject page = i < 3 ? move.objs[i] = Scene.Add("page" + i, holder) : prefab;
			page.transform.localPosition = new Vector3(720 * (i - 1), -790, 0);
			GameObject content = Scene.Add("content", page);
			Scene.Box(content, 720, 2000);
			content.AddComponent<UIDragObject>().dragMovement = Vector3.zero;
			GameObject title = Scene.Add("title", page);
			title.AddComponent<UIPanel>().baseClipRegion = new Vector4(0, 0, 720, 400);
			Scene.Add("picture", title);
			page.AddComponent<TestUP>().enabled = i == 1;
		}
		GameObject left = move.objs[0], right = move.objs[2];
		Scene.Activate();
		Player.Frame();
		Player.Drag(Scene.Screen(200, 0), Scene.Screen(-300, 0), 10);
		Player.Frame(90);
		// The swipe destroys the left page and moves the right page to the centre and into
		// objs[1]. It also clones the prefab into objs[2] at 720.
		Assert.True(left == null);
		Assert.Same(right, move.objs[1]);
		Assert.Equal(new Vector3(0, -790, 0), right.transform.localPosition);
		Assert.True(right.GetComponent<TestUP>().enabled);
		Assert.Equal("test_info1(Clone)", move.objs[2].name);
		Assert.Equal(new Vector3(720, -790, 0), move.objs[2].transform.localPosition);
		// Child 1 of the clone is its title, and the title's picture is set to -360.
		Assert.Equal(-360, move.objs[2].transform.GetChild(1).GetChild(0).localPosition.x);
	}

	[Fact]
	public void InfoPanelTweensToTheTopOrTheBottomWhereTheDragEnds()
	{
		Scene.Begin();
		GameObject panel = Scene.Add("panel");
		Scene.Box(panel, 720, 100);
		panel.AddComponent<TweenPosition>().enabled = false;
		UIScrollView scroll = Scene.Add<UIScrollView>("scroll", panel);
		panel.AddComponent<MoveInfo>();
		Scene.Activate();
		panel.transform.localPosition = new Vector3(0, 100, 0);
		// A short drag of 20 starts the tween. The collider and the scroll view stay off until the
		// tween ends.
		Player.Drag(new Vector2(300, 300), new Vector2(320, 300), 2);
		Assert.False(panel.collider.enabled || scroll.enabled);
		Player.Frame(40);
		// With clip offset 0 the panel goes to the top, 715. With clip offset 900 it goes to the
		// bottom, -565, and the offset and scroll position are reset.
		Assert.Equal(715, panel.transform.localPosition.y);
		Assert.True(panel.collider.enabled && scroll.enabled);
		scroll.panel.clipOffset = new Vector2(0, 900);
		Player.Drag(new Vector2(300, 300), new Vector2(320, 300), 2);
		Player.Frame(40);
		Assert.Equal(new Vector3(0, -565, 0), panel.transform.localPosition);
		Assert.Equal(new Vector2(0, 360), scroll.panel.clipOffset);
		Assert.Equal(new Vector3(0, -1076, 0), scroll.transform.localPosition);
	}

	[Fact]
	public void TopDragFollowsAVerticalDragFromTheBottomThird()
	{
		Scene.Begin();
		TopDrag top = Scene.Add<TopDrag>("top");
		Scene.Activate();
		Player.Drag(new Vector2(360, 100), new Vector2(360, 500), 10);
		Player.Frame(60);
		// The drag that starts at y 100 is followed and ends at 500 − 640. The second drag starts
		// at 800, outside the bottom third, and leaves the position unchanged.
		Scene.Near(500 - 640, top.transform.localPosition.y, 0.01f);
		Player.Drag(new Vector2(360, 800), new Vector2(360, 1000), 10);
		Player.Frame(60);
		Scene.Near(-140, top.transform.localPosition.y, 0.01f);
	}

	[Fact]
	public void FastUpwardMouseDragTurnsTheDragRectOn()
	{
		Scene.Begin();
		BoxCollider rect = Scene.Add<BoxCollider>("rect");
		rect.enabled = false;
		Scene.Add<dragInfoView>("view").dragRectObj = rect.gameObject;
		Scene.Activate();
		Player.Mouse(new Vector2(300, 300), false); Player.Frame();
		Player.Mouse(new Vector2(300, 300), true); Player.Frame();
		// A mouse move of 8 per frame upward is too slow to turn the rect on. A move of 12 turns
		// it on.
		Player.Mouse(new Vector2(300, 308), true); Player.Frame();
		Assert.False(rect.enabled);
		Player.Mouse(new Vector2(300, 320), true); Player.Frame();
		Assert.True(rect.enabled);
	}

	[Fact]
	public void TextGaAddsTheFirstModelOnTop()
	{
		Scene.Begin();
		// The "model1" callback creates an object named "model" when that scene loads.
		Player.Scene("model1", () => new GameObject("model"));
		GameObject keep = Scene.Add<TextGa>("ga").gameObject;
		Scene.Activate();
		Player.Frame(2);
		Assert.Equal("model1", Application.loadedLevelName);
		// Both the TextGa object and the loaded object exist, so the scene was added without
		// unloading the current one.
		Assert.True(keep != null && GameObject.Find("model") != null);
	}
}
