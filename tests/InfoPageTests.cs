/*
 * Exercises the info panel that slides up over the model scroller. BuildInfo makes 27 hidden pages
 * under a DragRect holder, along with the scroller, label and backdrops. The tests drive it with
 * touch sequences from Drag and Open, then read positions, active flags, colliders and alpha. The
 * holder runs from y −640 closed to 640 open, and most expectations are measured against that
 * travel.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit makes a new instance per test and calls Dispose after it; the swipe theory sets
/// g_screen_width to 800, and the other tests expect 720.
/// </summary>
public class InfoPageTests : System.IDisposable
{
	GameObject ui, holder, view, label;
	infoManage manager;

	/// The info pages: infoManage with 27 inactive pages under its DragRect child, the model scroll view, the backdrops.
	void BuildInfo()
	{
		Scene.Begin();
		// Statics shared by every test, so each build sets them again.
		Globe.modelCurrentIndex = 0; Globe.b_TOP_DRAG_VIEW = true; Globe.g_language = "en-US"; Localization.language = "en-US";
		// en-3 is expected as the second child of page 2's content, at its own (5, 6), so page
		// index and prefab number are one apart.
		Player.Prefab("Info_prefads/en/en-3").transform.localPosition = new Vector3(5, 6, 0);
		ui = Scene.UIRoot();
		view = Scene.Add("scroll", ui, "Model_Scroller");
		view.AddComponent<UIScrollView>();
		view.AddComponent<SpringPanel>().enabled = false;
		GameObject grid = Scene.Add("grid", view);
		// One grid cell per model, named 0 to 26, each with a model child, matching the 27 pages.
		for (int i = 0; i < 27; i++) Scene.Add("model", Scene.Add(i.ToString(), grid));
		ShowModelName names = view.AddComponent<ShowModelName>();
		names.label_obj = label = Scene.Add<UILabel>("label", ui).gameObject;
		names.dragObj = Scene.Add<BoxCollider>("drag", ui).gameObject;
		GameObject bgColor = Scene.Add<UISprite>("infoBgColor", ui).gameObject;
		Scene.Add<UISprite>("blackMenu", ui);
		GameObject back = Scene.Add("back_ground", ui);
		manager = Scene.Add<infoManage>("info", ui);
		manager.modelScroll = view;
		holder = Scene.Add("pages", manager.gameObject);
		holder.transform.localPosition = new Vector3(0, -640, 0);
		DragRect drag = holder.AddComponent<DragRect>();
		drag.bgColorObj = bgColor; drag.menuView = back; drag.scroll_Obj = view;
		manager.InfoPages = new GameObject[27];
		for (int i = 0; i < 27; i++)
		{
			GameObject page = manager.InfoPages[i] = Scene.Add("page" + i, holder);
			page.AddComponent<moveObject>();
			GameObject content = Scene.Add("content", page);
			Scene.Box(content, 720, 2000);
			// A zero dragMovement makes UIDragObject move nothing of its own.
			content.AddComponent<UIDragObject>().dragMovement = Vector3.zero;
			ShowPoint point = content.AddComponent<ShowPoint>();
			point.showY = 5000; point.buttonObj = Scene.Add("point", content);
			GameObject title = Scene.Add("title", page);
			title.AddComponent<UIPanel>().baseClipRegion = new Vector4(0, 0, 720, 400);
			Scene.Add<UITexture>("picture", title);
			page.SetActive(false);
		}
		Scene.Activate();
		Player.Frame();
	}

	static void Drag(Vector2 from, Vector2 step, int steps, bool end = true)
	{
		Player.TouchBegin(Scene.Screen(from.x, from.y)); Player.Frame();
		// The finger moves by one step per frame, so it ends at from + step·steps; for example, 20
		// steps of 40 from y −600 end at 200.
		for (int i = 1; i <= steps; i++) { Player.TouchMove(Scene.Screen(from.x + step.x * i, from.y + step.y * i)); Player.Frame(); }
		// With end false the touch stays held, so a test can check mid-drag state before
		// releasing.
		if (end) { Player.TouchEnd(); Player.Frame(); }
	}

	/// Drags the panel up from the bottom third and lets it spring open.
	void Open()
	{
		// The finger goes from −600 to 200 and is held 10 frames before release; the release then
		// has 90 frames to spring open.
		Drag(new Vector2(0, -600), new Vector2(0, 40), 20, false);
		Player.Frame(10);
		Player.TouchEnd(); Player.Frame(90);
	}

	Transform Content(int page) { return manager.InfoPages[page].transform.GetChild(0); }

	public void Dispose() { Globe.g_screen_width = 720; }

	[Fact]
	public void DraggingUpFromTheBottomOpensTheModelsInfo()
	{
		BuildInfo();
		Assert.Equal(new Vector3(5, 6, 0), Content(2).GetChild(1).localPosition);
		for (int i = 0; i < 27; i++) Assert.Equal(2, Content(i).childCount);
		Drag(new Vector2(0, -600), new Vector2(0, 40), 20, false);
		Player.Frame(10);
		float y = holder.transform.localPosition.y;
		// The holder is expected to track the finger to about 200, and the backdrop alpha to
		// follow its share of the 1280 travel: (200 + 640)/1280 ≈ 0.66.
		Scene.Near(200, y, 5);
		Scene.Near((y + 640) / 1280, GameObject.Find("infoBgColor").GetComponent<UISprite>().alpha, 0.02f);
		// While dragging, page 0's neighbours 26 and 1 are active one width to either side, page 2
		// is not, and the content can't be touched.
		Assert.Equal(new[] { true, true, true }, new[] { manager.InfoPages[26].activeSelf, manager.InfoPages[0].activeSelf, manager.InfoPages[1].activeSelf });
		Assert.Equal(new Vector3(-720, -640, 0), manager.InfoPages[26].transform.localPosition);
		Assert.Equal(new Vector3(720, -640, 0), manager.InfoPages[1].transform.localPosition);
		Assert.False(manager.InfoPages[2].activeSelf || Content(0).collider.enabled);
		Player.TouchEnd(); Player.Frame(90);
		Assert.Equal(640, holder.transform.localPosition.y);
		Assert.NotNull(GameObject.Find("TopHelpView(Clone)"));
		Assert.True(Content(0).collider.enabled && manager.InfoPages[0].GetComponent<moveObject>().enabled);
		Assert.Equal(1, GameObject.Find("infoBgColor").GetComponent<UISprite>().alpha);
		Scene.Near(0.9f, GameObject.Find("back_ground").transform.localScale.x, 1e-4f);
	}

	[Fact]
	public void ReleasingBelowTheMiddleSpringsBack()
	{
		BuildInfo();
		// 20 steps of 10 move the finger only from −600 to −400, below the middle, so the holder
		// falls back to −640 and no help view appears.
		Drag(new Vector2(0, -600), new Vector2(0, 10), 20);
		Player.Frame(90);
		Assert.Equal(-640, holder.transform.localPosition.y);
		Assert.Null(GameObject.Find("TopHelpView(Clone)"));
	}

	[Theory]
	[InlineData(720)]
	[InlineData(800)]
	public void SwipingTheMiddlePageShowsTheNextModel(int width)
	{
		BuildInfo();
		Globe.g_screen_width = width;
		Open();
		// 10 steps of −50 drag 500 to the left: the index moves to 1, page 26 drops out, pages 0
		// to 2 sit at −width, 0 and width, and the scroller shifts one width; at 800 every spacing
		// is 800.
		Drag(new Vector2(200, 0), new Vector2(-50, 0), 10);
		Player.Frame(30);
		Assert.Equal(1, manager.currentIndex);
		Assert.Equal(1, Globe.modelCurrentIndex);
		Assert.False(manager.InfoPages[26].activeSelf);
		Assert.Equal(new Vector3(-width, -640, 0), manager.InfoPages[0].transform.localPosition);
		Assert.Equal(new Vector3(0, -640, 0), manager.InfoPages[1].transform.localPosition);
		Assert.Equal(new Vector3(width, -640, 0), manager.InfoPages[2].transform.localPosition);
		Assert.True(manager.InfoPages[2].activeSelf && Content(1).collider.enabled && !Content(0).collider.enabled);
		Assert.Equal(-width, view.transform.localPosition.x);
		Assert.Equal("Modern tenon", label.GetComponent<UILabel>().text);

		// 40 slow steps of −4 move only 160, so the index stays 1 and the content settles at x 0.
		Drag(new Vector2(200, 0), new Vector2(-4, 0), 40);
		Player.Frame(30);
		Assert.Equal(1, manager.currentIndex);
		Assert.Equal(0, Content(1).localPosition.x);
	}

	[Fact]
	public void SwipingRightFromTheFirstModelWrapsToTheLast()
	{
		BuildInfo();
		Open();
		// Swiping right from page 0 wraps to 26; page 25 comes in on the left and page 1 is
		// hidden.
		Drag(new Vector2(-200, 0), new Vector2(50, 0), 10);
		Player.Frame(30);
		Assert.Equal(26, manager.currentIndex);
		Assert.True(manager.InfoPages[25].activeSelf && !manager.InfoPages[1].activeSelf);
		Assert.Equal(new Vector3(-720, -640, 0), manager.InfoPages[25].transform.localPosition);
		Assert.Equal("Wedged-pin joint", label.GetComponent<UILabel>().text);
	}

	[Fact]
	public void ContentScrollsWithMomentumAndTheTitleFollows()
	{
		BuildInfo();
		Open();
		// A short 50-unit push up; the content is expected to coast more than 10 past release,
		// stop below 720 and then hold still.
		Drag(new Vector2(0, -300), new Vector2(0, 5), 10);
		float released = Content(0).localPosition.y;
		Player.Frame(200);
		float y = Content(0).localPosition.y;
		Assert.True(y > released + 10 && y < 720, released + " then " + y);
		Player.Frame();
		Assert.Equal(y, Content(0).localPosition.y);
		Transform title = manager.InfoPages[0].transform.GetChild(1);
		// The title rises 0.4 per unit of content y, and the picture dims by 0.4·y/200 but never
		// below 0.5; for example, y = 100 gives title 480 and red 0.8.
		Scene.Near(440 + 0.4f * y, title.localPosition.y, 0.01f);
		Scene.Near(System.Math.Max(0.5f, 1 - 0.4f * y / 200), title.GetChild(0).GetComponent<UITexture>().color.r, 0.01f);

		// 15 steps of 40 push 600 up, and the content stops at the 720 limit.
		Drag(new Vector2(0, -300), new Vector2(0, 40), 15);
		Player.Frame(120);
		Assert.Equal(720, Content(0).localPosition.y);

		// A downward flick: the finger jumps to −40, then moves 2 per frame to −60; the content is
		// expected to coast down from 720 to between 400 and 700.
		Player.TouchBegin(Scene.Screen(0, 0)); Player.Frame();
		for (int i = 0; i <= 10; i++) { Player.TouchMove(Scene.Screen(0, -40 - 2 * i)); Player.Frame(); }
		Player.TouchEnd(); Player.Frame(200);
		y = Content(0).localPosition.y;
		Assert.True(y > 400 && y < 700, "coasted to " + y);
	}

	[Fact]
	public void PullingTheContentFarDownDismissesIt()
	{
		BuildInfo();
		Open();
		Globe.InModelButtonEnable = false;
		// 10 steps of −60 pull 600 down: the panel closes, the point shrinks, the content returns
		// to the origin, and InModelButtonEnable, cleared above, is set again.
		Drag(new Vector2(0, 300), new Vector2(0, -60), 10);
		Player.Frame(120);
		Assert.Equal(-640, holder.transform.localPosition.y);
		Assert.False(Content(0).collider.enabled || manager.InfoPages[0].GetComponent<moveObject>().enabled);
		Assert.Equal(Vector3.zero, Content(0).GetComponent<ShowPoint>().buttonObj.transform.localScale);
		Assert.Equal(0, GameObject.Find("infoBgColor").GetComponent<UISprite>().alpha);
		Assert.Equal(Vector3.zero, Content(0).localPosition);
		Assert.True(Globe.InModelButtonEnable);
	}

	[Fact]
	public void InfoPointLoadsItsModelOnce()
	{
		Scene.Begin();
		Globe.b_POINT_BUTTON = true;
		GameObject ui = Scene.UIRoot();
		Scene.Box(Scene.Add("model7", ui), 100, 100).gameObject.AddComponent<pointButton>();
		int loads = 0;
		// The counter is handed to Player.Scene under model7, the tapped object's name; after two
		// taps it must read 1.
		Player.Scene("model7", () => loads++);
		Scene.Activate();
		Player.Tap(Scene.Screen(0, 0));
		Player.Tap(Scene.Screen(0, 0));
		Player.Frame(40);
		Assert.Equal(1, loads);
		Assert.Equal("model7", Globe.showModelName);
		Assert.True(Globe.b_FroInfoPage);
	}

	[Fact]
	public void HelpViewsShowUntilTheirKeyIsStored()
	{
		Scene.Begin();
		Scene.UIRoot();
		Scene.Activate();
		// With no stored keys both help views are created, the menu view directly under UI Root.
		ShowHelp.ToMenuView();
		ShowHelp.ToTopView();
		Assert.Same(GameObject.Find("UI Root").transform, GameObject.Find("MenuHelpView(Clone)").transform.parent);
		Assert.NotNull(GameObject.Find("TopHelpView(Clone)"));
		Player.Frame();
		Object.Destroy(GameObject.Find("MenuHelpView(Clone)"));
		// This frame lets the destroy take effect, so a view found afterwards could only be a new
		// one.
		Player.Frame();
		PlayerPrefs.SetString(Globe.HelpMenu_KEY, Globe.HelpVal);
		ShowHelp.ToMenuView();
		Assert.Null(GameObject.Find("MenuHelpView(Clone)"));
	}

	[Theory]
	[InlineData(1, "MenuKey")]
	[InlineData(2, "TopKey")]
	[InlineData(3, "Key_3D")]
	[InlineData(0, null)]
	public void HelpViewFadesOnTouchAndStoresItsKey(int helpIndex, string key)
	{
		Scene.Begin();
		Globe.b_MODEL_MENU = false;
		GameObject help = Scene.Add("help");
		help.AddComponent<UIPanel>();
		help.AddComponent<helpView>().helpIndex = helpIndex;
		Scene.Activate();
		// Any tap starts the fade; helpIndex 1, 2 and 3 store HelpVal under MenuKey, TopKey and
		// Key_3D, index 0 stores nothing, and the other keys read "".
		Player.Tap(new Vector2(100, 100));
		Player.Frame(15);
		Assert.True(help.GetComponent<UIPanel>().alpha < 1 && help != null);
		Player.Frame(20);
		Assert.True(help == null && Globe.b_MODEL_MENU);
		foreach (string k in new[] { "MenuKey", "TopKey", "Key_3D" }) Assert.Equal(k == key ? Globe.HelpVal : "", PlayerPrefs.GetString(k));
	}
}
