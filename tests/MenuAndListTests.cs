/*
 * Checks the model menu, the language choice and the looping lists. The device culture picks the
 * language, the scroller springs to a model and shows its name, the content position gives the
 * model index, and a model button loads its scene once. Three loop-list scripts wrap items from
 * one end of a grid to the other. LoopList builds the shared 20-item fixture, and X finds an
 * item's position by the name the loop script gives it.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class MenuAndListTests
{
	[Theory]
	[InlineData("ja-JP", "ja-JP", "Info_prefads/riyu/r-", "直ほぞ")]
	[InlineData("fr-FR", "en-US", "Info_prefads/en/en-", "Straight tenon")]
	public void LanguageComesFromTheDeviceAndFallsBackToEnglish(string device, string language, string infoPath, string name)
	{
		// The UI culture is process-wide, so it is saved here and restored in finally.
		// Globe.g_language is reset there too, which keeps later tests in English.
		CultureInfo before = CultureInfo.CurrentUICulture;
		CultureInfo.CurrentUICulture = new CultureInfo(device);
		try
		{
			Scene.Begin();
			Scene.Add<DevLanguage>("language");
			Scene.Activate();
			Assert.Equal(language, Globe.getLanguage());
			Assert.Equal(language, Localization.language);
			Assert.Equal(infoPath, Globe.getInfoLanguagePath());
			// The same key resolves to a different entry for each chosen language.
			Assert.Equal(name, Localization.Get("直榫"));
		}
		finally { CultureInfo.CurrentUICulture = before; Globe.g_language = "en-US"; }
	}

	[Fact]
	public void ScrollMenuSpringsToTheNearestModelAndShowsItsName()
	{
		Scene.Begin();
		Localization.language = "en-US";
		GameObject ui = Scene.UIRoot();
		GameObject view = Scene.Add("Model_Scroller", ui);
		view.AddComponent<UIPanel>().baseClipRegion = new Vector4(0, 0, 720, 1280);
		view.AddComponent<UIScrollView>();
		view.AddComponent<SpringPanel>().enabled = false;
		GameObject grid = Scene.Add("grid", view);
		grid.AddComponent<UIGrid>().cellWidth = 720;
		// There are 27 items 720 apart, so a content x of -720 × n centres item n.
		for (int i = 0; i < 27; i++)
		{
			GameObject item = Scene.Add(i.ToString(), grid);
			item.transform.localPosition = new Vector3(720 * i, 0, 0);
			Scene.Box(Scene.Add("button", item), 400, 400);
		}
		GameObject label = Scene.Add("label", ui);
		label.AddComponent<UILabel>();
		label.transform.localPosition = new Vector3(0, -520, 0);
		GameObject drag = Scene.Add("dragObj", ui);
		Scene.Box(drag, 720, 100).transform.localPosition = new Vector3(0, -600, 0);
		ShowModelName menu = view.AddComponent<ShowModelName>();
		menu.label_obj = label; menu.dragObj = drag; menu.grid = grid;
		Scene.Activate();
		Player.Frame(2);
		// After two frames the first model's name is shown and its button carries a TweenPosition.
		Assert.Equal("Straight tenon", label.GetComponent<UILabel>().text);
		Assert.NotNull(grid.transform.GetChild(0).GetChild(0).GetComponent<TweenPosition>());

		Player.TouchBegin(Scene.Screen(0, 0)); Player.Frame();
		// Ten moves of 40 drag the content 400 to the left while the touch is still held.
		for (int i = 1; i <= 10; i++) { Player.TouchMove(Scene.Screen(-40 * i, 0)); Player.Frame(); }
		Player.Frame(30);
		// During the drag the drag area and the model buttons are off. The label drops 50 below
		// its rest at -520 and fades out.
		Assert.False(drag.collider.enabled);
		Assert.False(Globe.InModelButtonEnable);
		Scene.Near(-570, label.transform.localPosition.y, 1);
		Assert.True(label.GetComponent<UILabel>().alpha < 0.01f);
		Player.TouchEnd(); Player.Frame(120);
		// On release at -400 the spring picks -720 over 0, because 320 is closer than 400. That
		// gives index 1.
		Scene.Near(-720, view.transform.localPosition.x, 0.01f);
		Assert.Equal(1, Globe.modelCurrentIndex);
		Assert.Equal("Modern tenon", label.GetComponent<UILabel>().text);
		Scene.Near(-520, label.transform.localPosition.y, 1);
		Scene.Near(1, label.GetComponent<UILabel>().alpha, 0.01f);
		Assert.True(drag.collider.enabled && Globe.InModelButtonEnable);
		// The TweenPosition has moved from the first model's button to the current model's button.
		Assert.Null(grid.transform.GetChild(0).GetChild(0).GetComponent<TweenPosition>());
		Assert.NotNull(grid.transform.GetChild(1).GetChild(0).GetComponent<TweenPosition>());
	}

	[Theory]
	[InlineData(-720, 1)]
	[InlineData(720, 26)]
	[InlineData(0, 0)]
	public void ModelIndexCountsFromTheContentPosition(float x, int index)
	{
		Scene.Begin();
		GameObject view = Scene.Add("view");
		view.AddComponent<UIScrollView>();
		view.AddComponent<SpringPanel>().enabled = false;
		Scene.Add("child", Scene.Add("0", Scene.Add("grid", view)));
		ShowModelName menu = view.AddComponent<ShowModelName>();
		menu.label_obj = Scene.Add<UILabel>("label").gameObject;
		menu.dragObj = Scene.Add<BoxCollider>("drag").gameObject;
		Scene.Activate();
		// Only the content x is set. An x of -720 gives 1 and +720 gives 26, so one step right of
		// index 0 wraps to the top of the range.
		view.transform.localPosition = new Vector3(x, 0, 0);
		Player.Frame();
		Assert.Equal(index, Globe.modelCurrentIndex);
	}

	[Fact]
	public void ModelButtonLoadsItsSceneOnce()
	{
		Scene.Begin();
		GameObject ui = Scene.UIRoot(), view = Scene.Add("view", ui);
		view.AddComponent<UIScrollView>();
		view.AddComponent<SpringPanel>().enabled = false;
		GameObject button = Scene.Add("button", Scene.Add("4", Scene.Add("grid", view)));
		Scene.Box(button, 300, 300);
		button.AddComponent<models_button>();
		ShowModelName menu = view.AddComponent<ShowModelName>();
		menu.label_obj = Scene.Add<UILabel>("label").gameObject;
		menu.dragObj = Scene.Box(Scene.Add("drag", ui), 720, 100).gameObject;
		menu.dragObj.transform.localPosition = new Vector3(0, -600, 0);
		int loads = 0;
		Player.Scene("model5", () => loads++);
		Scene.Activate();
		Player.Frame();
		// The first tap only scales the button down toward 0.95. The second tap must not start a
		// second load.
		Player.Tap(Scene.Screen(0, 0));
		Player.Frame(10);
		Scene.Near(0.95f, button.transform.localScale.x, 0.1f);
		Player.Tap(Scene.Screen(0, 0));
		Player.Frame(60);
		// loads counts calls of the "model5" scene callback, which the grid item named "4" leads
		// to.
		Assert.Equal(1, loads);
		Assert.Equal("model5", Globe.showModelName);
		Assert.False(Globe.b_TOP_DRAG_VIEW);
	}

	/// A panel 500 long with a grid of 20 items 100 apart from 0: rightwards, or downwards as NGUI lays out a vertical grid.
	static GameObject LoopList<T>(string prefix, bool vertical = false) where T : MonoBehaviour
	{
		GameObject panel = Scene.Add("panel");
		panel.AddComponent<UIPanel>().baseClipRegion = vertical ? new Vector4(0, 0, 100, 500) : new Vector4(0, 0, 500, 100);
		panel.AddComponent<UIScrollView>();
		GameObject grid = Scene.Add("grid", panel);
		UIGrid cells = grid.AddComponent<UIGrid>();
		cells.cellWidth = cells.cellHeight = 100;
		if (vertical) cells.arrangement = UIGrid.Arrangement.Vertical;
		for (int i = 0; i < 20; i++) Scene.Add<UIWidget>("w", grid).transform.localPosition = vertical ? new Vector3(0, -100 * i, 0) : new Vector3(100 * i, 0, 0);
		// The loop scripts read their name prefix from a public field spelled perfix. It is set
		// through reflection because T is generic.
		grid.AddComponent<T>().GetType().GetField("perfix").SetValue(grid.GetComponent<T>(), prefix);
		return grid;
	}

	static float X(GameObject grid, string name, bool y = false)
	{
		// Returns NaN when no child has the name, so a missing rename fails the assertion instead
		// of throwing.
		foreach (Transform t in grid.transform) if (t.name == name) return y ? t.localPosition.y : t.localPosition.x;
		return float.NaN;
	}

	[Fact]
	public void LoopListMovesFiveItemsAcrossAtItsThresholds()
	{
		Scene.Begin();
		GameObject grid = LoopList<SZUILoopScrollView>("m");
		Scene.Activate();
		Player.Frame();
		// With a 500-wide panel, items 15 to 19 at 1500..1900 jump back by 2000 (20 × 100). m19
		// goes from 1900 to -100 and m15 to -500, while m14 stays at 1400.
		Assert.Equal(-100, X(grid, "m19"));
		Assert.Equal(-500, X(grid, "m15"));
		Assert.Equal(1400, X(grid, "m14"));
		// A second frame at rest moves nothing.
		Player.Frame();
		Assert.Equal(-500, X(grid, "m15"));
		// Scrolling 1200 left shows the far end, so the same five items jump forward by 2000 to
		// 1500..1900.
		grid.transform.parent.GetComponent<UIScrollView>().MoveRelative(new Vector3(-1200, 0, 0));
		Player.Frame();
		Assert.Equal(1500, X(grid, "m15"));
		Assert.Equal(1900, X(grid, "m19"));
	}

	[Fact]
	public void SmallLoopListUsesItsOwnThresholdsAndNames()
	{
		Scene.Begin();
		GameObject grid = LoopList<SZUILoop_small>("s");
		Scene.Activate();
		Player.Frame();
		// The small list names items with an underscore and three digits. It wraps the same five
		// items on the first frame.
		Assert.Equal(-100, X(grid, "s_019"));
		// A move of 500 is enough for this script to wrap them back.
		grid.transform.parent.GetComponent<UIScrollView>().MoveRelative(new Vector3(-500, 0, 0));
		Player.Frame();
		Assert.Equal(1500, X(grid, "s_015"));
		Assert.Equal(1400, X(grid, "s_014"));
	}

	[Fact]
	public void ToolsLoopListMovesOneItemWhenOneEndShows()
	{
		Scene.Begin();
		GameObject grid = LoopList<SZUILoop_tools>("t");
		Scene.Activate();
		Player.Frame();
		// The tools list moves one item per frame. t_019 goes to -100 first, then t_018 goes to
		// -200 on the next frame.
		Assert.Equal(-100, X(grid, "t_019"));
		Assert.Equal(1800, X(grid, "t_018"));
		Player.Frame();
		Assert.Equal(-200, X(grid, "t_018"));
	}

	[Fact]
	public void LoopListsPutTheLastItemAboveTheFirstInAVerticalGrid()
	{
		Scene.Begin();
		GameObject m = LoopList<SZUILoopScrollView>("m", true), s = LoopList<SZUILoop_small>("s", true), t = LoopList<SZUILoop_tools>("t", true);
		Scene.Activate();
		Player.Frame();
		// In a vertical grid the items run down from 0, so wrapped items land above it. m19 moves
		// from -1900 + 2000 to 100, and m15 moves to 500.
		Assert.Equal(new[] { 100f, 500f, 100f, 100f }, new[] { X(m, "m19", true), X(m, "m15", true), X(s, "s_019", true), X(t, "t_019", true) });
	}

	[Fact]
	public void SmallScrollFollowsAThirdOfTheMainScroll()
	{
		Scene.Begin();
		UIScrollView main = Scene.Add<UIScrollView>("main");
		UIScrollView small = Scene.Add<UIScrollView>("small");
		small.gameObject.AddComponent<Move_small_scroll>().obg_srcoll = main.gameObject;
		Scene.Activate();
		Player.Frame();
		// Moving the main view 300 left moves the small view right by a third, 100. Its clip
		// offset moves the opposite way by the same amount.
		main.MoveRelative(new Vector3(-300, 0, 0));
		Player.Frame();
		Scene.Near(100, small.transform.localPosition.x, 0.02f);
		Scene.Near(-100, small.panel.clipOffset.x, 0.02f);
	}
}
