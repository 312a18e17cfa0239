/*
 * Drives the culture screens end to end through Scene and Player. Each test starts with
 * Scene.Begin, adds objects and components, calls Scene.Activate and only then advances frames
 * with Player.Frame or feeds taps, so the components meet a finished hierarchy. BuildCulture fills
 * the shared fields that the card test reads, while the other tests build small scenes of their
 * own around one component each. Assertions read transforms, active flags, colliders, panel alpha
 * and Globe flags at fixed frame counts, so changing an animation's length means changing those
 * counts.
 */
using UnityEngine;
using Xunit;

public class CultureTests
{
	GameObject cultureView, scroller, ui;
	/// <summary>
	/// Filled by BuildCulture; index i of cards, views and backs always refers to the same card, in
	/// the order mucai, qicai, lishi.
	/// </summary>
	GameObject[] cards = new GameObject[3], views = new GameObject[3], backs = new GameObject[3];

	/// Culture_View, the scroller with three cards under a panel in its first child, the three views and the buttons.
	void BuildCulture()
	{
		Scene.Begin();
		// Globe values are statics that outlive a test, so each build sets them again; b_ANIMATION
		// is asserted to turn true while a card returns and false again at the end.
		Globe.spaceVal = 1;
		Globe.b_ANIMATION = false;
		ui = Scene.UIRoot();
		cultureView = Scene.Add("Culture_View", ui);
		cultureView.AddComponent<CultureView>();
		// The "cards" object becomes the first child of Culture_View, which the card test reads as
		// the cover that hides while a page is open; the scroller's parent is this panel, whose
		// alpha the test follows.
		GameObject panel = Scene.Add("panel", Scene.Add("cards", cultureView));
		panel.AddComponent<UIPanel>();
		scroller = Scene.Add("scroller", panel, "CultureScroller");
		// Entries pair up by index, so tapping the button made from buttons[i] is expected to turn
		// cards[i] and open views[i].
		string[] names = { "mucai", "qicai", "lishi" }, buttons = { "mucai_button", "qicaiButton", "lishi_button" };
		for (int i = 0; i < 3; i++)
		{
			cards[i] = Scene.Add("card" + i, scroller);
			Scene.Box(cards[i], 10, 10);
			// Both the card and its face child get a box; the card test checks that both colliders
			// go off on the tap and come back only after the return.
			Scene.Box(Scene.Add("face", cards[i]), 10, 10);
			views[i] = Scene.Add(names[i], ui);
			// Views start at 0.6 scale; the card test expects 1 once a page is open and 0.6 again
			// after the return.
			views[i].transform.localScale = Vector3.one * 0.6f;
			// The page is the view's only child, so the card test reads it as GetChild(0); it
			// starts hidden.
			Scene.Add<UIPanel>("page", views[i]).gameObject.SetActive(false);
			GameObject open = Scene.Add(buttons[i], ui);
			// Open buttons sit at x −200, 0 and 200 on y 400 and back buttons at the same x on y
			// −400, so Scene.Screen(−200 + 200·i, ±400) taps the pair for card i; for example, i =
			// 2 taps (200, 400).
			Scene.Box(open, 100, 100).transform.localPosition = new Vector3(-200 + 200 * i, 400, 0);
			open.AddComponent<Culture_Button>();
			backs[i] = Scene.Add("back" + i, ui);
			Scene.Box(backs[i], 100, 100).transform.localPosition = new Vector3(-200 + 200 * i, -400, 0);
		}
		// Each back button gets its own type, in the same order as names.
		backs[0].AddComponent<w_button>(); backs[1].AddComponent<q_button>(); backs[2].AddComponent<l_button>();
		// Activate, then one frame, so start-up work has run before any tap.
		Scene.Activate();
		Player.Frame();
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(2)]
	public void CardTurnsToItsPageAndBack(int i)
	{
		BuildCulture();
		// cover is the "cards" object from BuildCulture.
		GameObject page = views[i].transform.GetChild(0).gameObject, cover = cultureView.transform.GetChild(0).gameObject;
		Player.Tap(Scene.Screen(-200 + 200 * i, 400));
		// Checked before any frame runs, so both colliders go off within the tap itself.
		Assert.False(cards[i].collider.enabled || cards[i].transform.GetChild(0).collider.enabled);
		// Frame counts add up: at frame 20 the card is still under 90° and the page hidden; by
		// frame 50 the page shows and the cover hides, so the swap falls between 20 and 50; by
		// frame 90 the card sits at 180° and 1.5 scale, and its view at 180° and full scale.
		Player.Frame(20);
		Assert.True(cards[i].transform.localEulerAngles.y < 90 && !page.activeSelf && cover.activeSelf);
		Player.Frame(30);
		Assert.True(page.activeSelf && !cover.activeSelf);
		Assert.Equal(1, page.GetComponent<UIPanel>().alpha);
		Player.Frame(40);
		Scene.Near(180, cards[i].transform.localEulerAngles.y, 0.01f);
		Scene.Near(1.5f, cards[i].transform.localScale.x, 1e-4f);
		Scene.Near(180, views[i].transform.localEulerAngles.y, 0.01f);
		Scene.Near(1, views[i].transform.localScale.x, 1e-4f);

		// The back tap is also checked before any frame: the back button goes off, the scroller's
		// panel turns invisible and b_ANIMATION is set while the page still shows.
		Player.Tap(Scene.Screen(-200 + 200 * i, -400));
		Assert.False(backs[i].collider.enabled);
		Assert.Equal(0, scroller.transform.parent.GetComponent<UIPanel>().alpha);
		Assert.True(Globe.b_ANIMATION && page.activeSelf);
		// 50 frames later the page has swapped back to the cover and the back button works again,
		// but the card stays untouchable until its turn home ends 40 frames after.
		Player.Frame(50);
		Assert.True(!page.activeSelf && cover.activeSelf && backs[i].collider.enabled);
		Assert.Equal(1, scroller.transform.parent.GetComponent<UIPanel>().alpha);
		Assert.False(cards[i].collider.enabled);
		Player.Frame(40);
		// Vector3 == allows 1e-5, so a rotation within that of zero passes.
		Assert.Equal(Vector3.zero, cards[i].transform.localEulerAngles);
		Scene.Near(1, cards[i].transform.localScale.x, 1e-4f);
		Scene.Near(0.6f, views[i].transform.localScale.x, 1e-4f);
		Assert.True(cards[i].collider.enabled && cards[i].transform.GetChild(0).collider.enabled);
		Assert.False(Globe.b_ANIMATION);
	}

	[Fact]
	public void BackButtonsMoveDownByTheSpaceTheCameraFrees()
	{
		Scene.Begin();
		// With spaceVal 0.75, all three back button types are expected to sit at y −160 after one
		// frame, the same offset for each.
		Globe.spaceVal = 0.75f;
		GameObject w = Scene.Add("w"), q = Scene.Add("q"), l = Scene.Add("l");
		w.AddComponent<w_button>(); q.AddComponent<q_button>(); l.AddComponent<l_button>();
		Scene.Activate();
		Player.Frame();
		Assert.Equal(new Vector3(0, -160, 0), w.transform.localPosition);
		Assert.Equal(new Vector3(0, -160, 0), q.transform.localPosition);
		Assert.Equal(new Vector3(0, -160, 0), l.transform.localPosition);
	}

	[Theory]
	[InlineData(-360, 1.5f, 1.5f, 1, 0.85f, 0.85f)]
	[InlineData(-1080, 1, 1.5f, 1.5f, 0.85f, 0.85f)]
	[InlineData(100, 2, 1, 1, 0.958333f, 0.7f)]
	public void CulturePagesScaleAsTheyScroll(float x, float page0, float page1, float page2, float picA, float picB)
	{
		Scene.Begin();
		GameObject strip = Scene.Add("strip");
		Cul_Scro scro = strip.AddComponent<Cul_Scro>();
		// The component's arrays are set before Activate so they exist at its first frame.
		scro.page_obj = new GameObject[3]; scro.pbj_pic = new GameObject[3]; scro.labels = new GameObject[3];
		for (int i = 0; i < 3; i++) { scro.page_obj[i] = Scene.Add("p"); scro.pbj_pic[i] = Scene.Add("pic"); scro.labels[i] = Scene.Add("l"); }
		Scene.Activate();
		// Set after Activate and read on the next frame. Pages are 720 apart, so x = −360 is
		// halfway between pages 0 and 1, and both are expected at 1.5; x = −1080 is halfway
		// between pages 1 and 2; x = 100 pulls past page 0, which is expected at 2.
		strip.transform.localPosition = new Vector3(x, 0, 0);
		Player.Frame();
		float[] pages = { page0, page1, page2 };
		for (int i = 0; i < 3; i++)
		{
			Scene.Near(pages[i], scro.page_obj[i].transform.localScale.x, 1e-4f);
			// Labels are expected at their page's offset times 1.5; for example, x = −360 and i =
			// 1 give (−360 + 720)·1.5 = 540.
			Scene.Near((x + 720 * i) * 1.5f, scro.labels[i].transform.localPosition.x, 1e-3f);
		}
		// Pictures are checked in the pair around the view: 0 and 1 up to x = −720 and 1 and 2
		// past it, so x = −1080 checks 1 and 2.
		int first = x < -720 ? 1 : 0;
		Scene.Near(picA, scro.pbj_pic[first].transform.localScale.x, 1e-4f);
		Scene.Near(picB, scro.pbj_pic[first + 1].transform.localScale.x, 1e-4f);
	}

	[Fact]
	public void WoodLoadsItsLabelsAndMovesThemWithTheScroll()
	{
		Scene.Begin();
		Globe.g_language = "en-US";
		// Prefab i is registered at x = i and y = 10, so a clone's position shows which prefab it
		// came from and whether its offset was kept; w_en pairs with the en-US language set above.
		for (int i = 1; i <= 22; i++) Player.Prefab("wood_labels/w_en/w_en_" + i).transform.localPosition = new Vector3(i, 10, 0);
		GameObject strip = Scene.Add("strip");
		wood w = Scene.Add<wood>("wood");
		w.scroll_obj = strip;
		Transform holder = Scene.Add("labels", w.gameObject).transform;
		Scene.Activate();
		Player.Frame();
		// The 22 clones go under the component's first child in prefab order, so child 5 is
		// w_en_6.
		Assert.Equal(22, holder.childCount);
		Assert.Equal("w_en_6(Clone)", holder.GetChild(5).name);
		// Child 10 is w_en_11: 720 per index plus the prefab's own 11 gives 7211, with y 10 kept.
		Assert.Equal(new Vector3(720 * 10 + 11, 10, 0), holder.GetChild(10).localPosition);
		strip.transform.localPosition = new Vector3(-2300, 0, 0);
		Player.Frame();
		// After the strip moves to −2300, children 2 and 4 are expected to scale their page offset
		// by 1.2 and child 3 to follow unscaled: (−2300 + 1440)·1.2 + 3 = −1029, −2300 + 2160 + 4
		// = −136 and (−2300 + 2880)·1.2 + 5 = 701; child 10 stays put.
		Scene.Near((-2300 + 720 * 2) * 1.2f + 3, holder.GetChild(2).localPosition.x, 1e-3f);
		Scene.Near(-2300 + 720 * 3 + 4, holder.GetChild(3).localPosition.x, 1e-3f);
		Scene.Near((-2300 + 720 * 4) * 1.2f + 5, holder.GetChild(4).localPosition.x, 1e-3f);
		Assert.Equal(new Vector3(720 * 10 + 11, 10, 0), holder.GetChild(10).localPosition);
	}

	[Fact]
	public void HistoryToolAndOutlinePagesLoadTheirPrefabs()
	{
		Scene.Begin();
		Globe.g_language = "en-US";
		// Only ls_en_5 and zuanView-en get positions, so their checks show x kept and y dropped:
		// (30, 40) becomes (30, 0) and (12, 34) becomes (12, 0).
		Player.Prefab("lishi_prefads/lishi_en/ls_en_5").transform.localPosition = new Vector3(30, 40, 0);
		Player.Prefab("tool_prefads/en/zuanView-en").transform.localPosition = new Vector3(12, 34, 0);
		GameObject lishiStrip = Scene.Add("lishiStrip");
		Scene.Add<lishi>("lishi").scroll_obj = lishiStrip;
		GameObject toolStrip = Scene.Add("toolStrip");
		GameObject slots = Scene.Add("slots", toolStrip);
		for (int i = 0; i < 17; i++) Scene.Add("slot" + i, slots);
		Scene.Add<tool_Labels>("tools").scroll_obj = toolStrip;
		GameObject outline = Scene.Add("outline");
		outline.AddComponent<zuanLabel>();
		Scene.Activate();
		Player.Frame();
		// 21 clones land directly under lishiStrip, the fifth being ls_en_5.
		Assert.Equal(21, lishiStrip.transform.childCount);
		Assert.Equal(new Vector3(30, 0, 0), lishiStrip.transform.GetChild(4).localPosition);
		Assert.Equal("ls_en_5(Clone)", lishiStrip.transform.GetChild(4).name);
		// Slots 2, 9 and 12 stay empty and the rest get one clone each, numbered from 1 over the
		// filled slots only: slot 3 is the third filled slot, so q_en_3, and slot 16 is the
		// fourteenth, so q_en_14.
		for (int i = 0; i < 17; i++) Assert.Equal(i == 2 || i == 9 || i == 12 ? 0 : 1, slots.transform.GetChild(i).childCount);
		Assert.Equal("q_en_3(Clone)", slots.transform.GetChild(3).GetChild(0).name);
		Assert.Equal("q_en_14(Clone)", slots.transform.GetChild(16).GetChild(0).name);
		Assert.Equal(new Vector3(12, 0, 0), outline.transform.GetChild(0).localPosition);
	}

	[Fact]
	public void ToolPicturesFollowThePageAndWrapFromSixteenToZero()
	{
		Scene.Begin();
		GameObject strip = Scene.Add("strip");
		tools t = Scene.Add<tools>("tools");
		t.scroll_obj = strip;
		t.objs = new GameObject[13];
		for (int i = 0; i < 13; i++)
		{
			// Each picture sits under its own holder, so the test can check the holder's position
			// apart from the picture's.
			t.objs[i] = Scene.Add("pic" + i, Scene.Add("holder" + i));
			for (int c = 0; c < 6; c++) Scene.Add<UISprite>("part", t.objs[i]);
		}
		Scene.Activate();
		// x = −360 is half a 720 page in; picture 0 is then expected tilted 7.5° on z, at (−20,
		// −3) and at scale 1.25, and picture 1 at (−219.5, 194.5).
		strip.transform.localPosition = new Vector3(-360, 0, 0);
		Player.Frame();
		Transform pic0 = t.objs[0].transform;
		Scene.Near(7.5f, pic0.localEulerAngles.z, 1e-3f);
		Assert.Equal(new Vector3(-20, -3, 0), pic0.localPosition);
		Scene.Near(1.25f, pic0.localScale.x, 1e-5f);
		Assert.Equal(new Vector3(-219.5f, 194.5f, 0), t.objs[1].transform.localPosition);

		// objs[11] is turned on first, so the next frame can be seen turning it off.
		t.objs[11].SetActive(true);
		// −720·16 − 360 = −11880 is halfway into page 16; picture 0's holder is expected at (360,
		// −300) there, and picture 11 hidden.
		strip.transform.localPosition = new Vector3(-720 * 16 - 360, 0, 0);
		Player.Frame();
		Assert.Equal(new Vector3(360, -300, 0), pic0.parent.localPosition);
		Assert.False(t.objs[11].activeSelf);
		// −720·17 − 360 = −12600 is halfway into page 17, where picture 0 is back at its page-0
		// pose, so pages wrap after 16; x = +360, before page 0, puts the holder at (360, −300),
		// as at page 16.
		strip.transform.localPosition = new Vector3(-720 * 17 - 360, 0, 0);
		Player.Frame();
		Assert.Equal(new Vector3(-20, -3, 0), pic0.localPosition);
		strip.transform.localPosition = new Vector3(360, 0, 0);
		Player.Frame();
		Assert.Equal(new Vector3(360, -300, 0), pic0.parent.localPosition);
	}
}
