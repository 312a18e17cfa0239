/*
 * Checks the side menu. The menu button slides the main view aside and locks the views behind it,
 * and dragging back closes it. The six menu buttons swap the view behind the menu, open the store
 * page or switch the music. The share window rises and shares through shareView, and the about
 * buttons open mail or the web page. BuildMenu and BuildMenuButtons build the two scenes,
 * BuildSharing adds the share prefabs on top of the second, and the fields hold the objects the
 * assertions read.
 */
using UnityEngine;
using Xunit;

public class SideMenuTests
{
	GameObject ui, main, hide, fade, info, menuObj, backGround;
	MenuButton menu;
	HideButtonAnimation anim;
	AudioSource music;

	/// <summary>
	/// Gives each view a child, so the tests can read whether the view's content is active.
	/// </summary>
	static GameObject WithChild(string name, GameObject parent = null)
	{
		GameObject go = Scene.Add(name, parent);
		Scene.Add("child", go);
		return go;
	}

	/// The side menu scene: the menu button, the main view that slides, the view behind it and the touch areas it locks.
	void BuildMenu()
	{
		Scene.Begin();
		// These global flags are set before the scene starts because the menu reads them.
		Globe.spaceVal = 1;
		Globe.b_MODEL_MENU = true;
		ui = Scene.UIRoot();
		main = Scene.Add("main", ui);
		Scene.Box(main, 720, 1280);
		main.AddComponent<UIDragObject>().dragMovement = new Vector3(1, 0, 0);
		main.GetComponent<UIDragObject>().enabled = false;
		hide = Scene.Add("hide", ui);
		hide.transform.localScale = new Vector3(0.9f, 0.9f, 1);
		fade = Scene.Add<UISprite>("fade", ui).gameObject;
		Scene.Add<UIPanel>("panel", Scene.Add("AboutWindow", ui));
		info = WithChild("Info_view", ui);
		// Each tagged view gets a card whose own child also has a collider, so the tests can check
		// that both levels are locked.
		foreach (string tag in new[] { "CultureScroller", "Model_Scroller", "about_View" })
			Scene.Box(Scene.Box(WithChild("card", Scene.Add(tag, ui, tag)).transform.GetChild(0).gameObject, 10, 10).transform.parent.gameObject, 10, 10);
		GameObject button = Scene.Add("MenuButton", ui);
		// The button sits at (-300, 560) with z -1, in front of the full-screen main box.
		Scene.Box(button, 100, 100).transform.localPosition = new Vector3(-300, 560, -1);
		menu = button.AddComponent<MenuButton>();
		menu._main = main; menu._hide = hide; menu._balck_fade = fade;
		menu.buttons = new[] { Scene.Box(Scene.Add("b", ui), 10, 10).gameObject };
		// The extra button starts untouchable and becomes touchable only while the menu is open.
		menu.buttons[0].collider.enabled = false;
		Scene.Activate();
		Player.Frame();
	}

	/// <summary>
	/// Tells whether the first child of the tagged view accepts touches.
	/// </summary>
	static bool Touchable(string tag) { return GameObject.FindWithTag(tag).transform.GetChild(0).collider.enabled; }

	[Fact]
	public void MenuButtonSlidesTheMenuOpenAndClosed()
	{
		BuildMenu();
		Player.Tap(Scene.Screen(-300, 560));
		// The tap locks the views behind at once, before the slide has run.
		Assert.False(Touchable("CultureScroller") || Touchable("Model_Scroller") || Touchable("about_View"));
		Assert.False(GameObject.FindWithTag("CultureScroller").transform.GetChild(0).GetChild(0).collider.enabled);
		Assert.False(info.transform.GetChild(0).gameObject.activeSelf);
		Assert.False(menu.buttons[0].collider.enabled);
		Player.Frame(45);
		// When open, main is at 580, hide has grown from 0.9 to 1, the fade is gone and main is
		// draggable.
		Assert.Equal(new Vector3(580, 0, 0), main.transform.localPosition);
		Assert.Equal(new Vector3(1, 1, 1), hide.transform.localScale);
		Assert.Equal(0, fade.GetComponent<UISprite>().alpha);
		Assert.True(main.GetComponent<UIDragObject>().enabled && menu.buttons[0].collider.enabled);

		Player.Tap(Scene.Screen(-300, 560));
		Player.Frame(45);
		Assert.Equal(Vector3.zero, main.transform.localPosition);
		Scene.Near(0.9f, hide.transform.localScale.x, 1e-3f);
		Scene.Near(1, fade.GetComponent<UISprite>().alpha, 2e-3f);
		Assert.True(Touchable("CultureScroller") && Touchable("Model_Scroller") && Touchable("about_View"));
		Assert.True(info.transform.GetChild(0).gameObject.activeSelf);
		Assert.False(main.GetComponent<UIDragObject>().enabled || menu.buttons[0].collider.enabled);

		// While b_ANIMATION is set, taps are ignored, so main stays closed. The flag is cleared
		// again for later tests.
		Globe.b_ANIMATION = true;
		Player.Tap(Scene.Screen(-300, 560));
		Player.Frame(45);
		Globe.b_ANIMATION = false;
		Assert.Equal(Vector3.zero, main.transform.localPosition);
	}

	[Fact]
	public void DraggingTheMenuBackClosesIt()
	{
		BuildMenu();
		Player.Tap(Scene.Screen(-300, 560));
		Player.Frame(45);
		Player.TouchBegin(Scene.Screen(300, 0)); Player.Frame();
		// Dragging back by 290 puts main halfway, at 290 of 580. So the fade is at 0.5 and hide at
		// 0.95, halfway between 0.9 and 1.
		for (int i = 1; i <= 10; i++) { Player.TouchMove(Scene.Screen(300 - 29 * i, 0)); Player.Frame(); }
		Scene.Near(290, main.transform.localPosition.x, 0.01f);
		Scene.Near(0.5f, fade.GetComponent<UISprite>().alpha, 0.01f);
		Scene.Near(0.95f, hide.transform.localScale.x, 0.01f);
		// Dragging past the closed position and releasing closes the menu and locks its drag
		// again.
		for (int i = 1; i <= 10; i++) { Player.TouchMove(Scene.Screen(10 - 30 * i, 0)); Player.Frame(); }
		Player.TouchEnd(); Player.Frame();
		Assert.Equal(Vector3.zero, main.transform.localPosition);
		Assert.False(main.GetComponent<UIDragObject>().enabled);
		Assert.True(Touchable("Model_Scroller") && info.transform.GetChild(0).gameObject.activeSelf);
	}

	/// The side menu's buttons under "Hide_menu_bg", with the views they open and the background music.
	void BuildMenuButtons()
	{
		ui = Scene.UIRoot();
		// These are the views the buttons switch. MODELS and MENU_ALL are read by the sound test.
		foreach (string view in new[] { "ModelView", "Culture_View", "MODELS", "MENU_ALL" }) WithChild(view, ui);
		Scene.Add<UIPanel>("panel", Scene.Add("AboutWindow", ui));
		info = WithChild("Info_view", ui);
		menuObj = Scene.Add("menu", ui);
		menuObj.AddComponent<UIDragObject>();
		GameObject sound = Scene.Add("sound", ui);
		sound.AddComponent<BgSound>().bgMusic = music = Scene.Add<AudioSource>("music", sound);
		GameObject hideMenu = Scene.Add("Hide_menu_bg", ui);
		anim = hideMenu.AddComponent<HideButtonAnimation>();
		anim.menuObj = menuObj; anim.soundObj = sound;
		anim.objs = new GameObject[6];
		anim.buttons = new GameObject[6];
		string[] names = { "Structure", "Info", "Share", "Score", "About", "Sound" };
		for (int i = 0; i < 6; i++)
		{
			GameObject b = anim.buttons[i] = anim.objs[i] = Scene.Add(names[i], hideMenu);
			Scene.Box(b, 100, 100).transform.localPosition = new Vector3(-300, 400 - 120 * i, 0);
			b.AddComponent<HideMenu_Button>().HideViewObj = hideMenu;
			// Each button gets seven numbered children, which the animation assertions read back.
			for (int c = 0; c < 7; c++) Scene.Add((c + 1).ToString(), b);
		}
		// Only the Sound button has a sprite, and it shows the sound state.
		anim.objs[5].AddComponent<UISprite>();
	}

	void TapMenuButton(int index) { Player.Tap(Scene.Screen(-300, 400 - 120 * index)); }

	[Theory]
	[InlineData(0, "ModelView")]
	[InlineData(1, "Culture_View")]
	[InlineData(4, "AboutWindow")]
	public void MenuButtonsSwapTheViewBehindTheMenu(int index, string view)
	{
		Scene.Begin();
		BuildMenuButtons();
		Scene.Activate();
		Player.Frame();
		TapMenuButton(index);
		Assert.False(anim.buttons[0].collider.enabled || menuObj.GetComponent<UIDragObject>().enabled);
		float far = 0;
		// Records the farthest x the menu reaches while it slides out and back, which is 720.
		for (int i = 0; i < 80; i++) { Player.Frame(); far = System.Math.Max(far, menuObj.transform.localPosition.x); }
		Assert.Equal(720, far);
		// Only the chosen view's child is active. The about window shows through its panel alpha
		// instead.
		Assert.Equal(view == "ModelView", GameObject.Find("ModelView").transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal(view == "Culture_View", GameObject.Find("Culture_View").transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal(view == "AboutWindow" ? 1 : 0, GameObject.Find("AboutWindow").transform.GetChild(0).GetComponent<UIPanel>().alpha);
		Player.Frame(50);
		Assert.Equal(Vector3.zero, menuObj.transform.localPosition);
		// After the slide back the buttons accept touches again and the menu drag is off.
		Assert.True(anim.buttons[3].collider.enabled);
		Assert.False(menuObj.GetComponent<UIDragObject>().enabled);
		Assert.Equal(Quaternion.identity, anim.objs[index].transform.localRotation);
		// Child 1 of the Info button ends at (30, 0, 0) whichever button was tapped.
		Assert.Equal(new Vector3(30, 0, 0), anim.objs[1].transform.GetChild(1).localPosition);
	}

	[Fact]
	public void ScoreOpensTheStorePage()
	{
		Scene.Begin();
		BuildMenuButtons();
		Scene.Activate();
		Player.Frame();
		TapMenuButton(3);
		Player.Frame(30);
		// Score opens the store page and leaves the buttons and the menu drag enabled.
		Assert.Equal(new[] { "market://details?id=cn.evverio.wood_joints" }, Player.urlsOpened.ToArray());
		Assert.True(anim.buttons[0].collider.enabled && menuObj.GetComponent<UIDragObject>().enabled);
	}

	[Fact]
	public void SoundButtonStoresTheStateAndSwitchesTheMusic()
	{
		Scene.Begin();
		BuildMenuButtons();
		Scene.Activate();
		Player.Frame();
		// At start, with no stored state, the music plays, MODELS is hidden and MENU_ALL is shown.
		Assert.True(music.isPlaying);
		Assert.False(GameObject.Find("MODELS").transform.GetChild(0).gameObject.activeSelf);
		Assert.True(GameObject.Find("MENU_ALL").transform.GetChild(0).gameObject.activeSelf);
		TapMenuButton(5);
		// Each tap flips the sprite, the value stored under SOUND_STATE_KEY and the music
		// together.
		Assert.Equal("shengyin-off", anim.objs[5].GetComponent<UISprite>().spriteName);
		Assert.Equal(Globe.SOUND_OFF, PlayerPrefs.GetInt(Globe.SOUND_STATE_KEY));
		Assert.False(music.isPlaying);
		TapMenuButton(5);
		Assert.Equal("shengyin-on", anim.objs[5].GetComponent<UISprite>().spriteName);
		Assert.Equal(Globe.SOUND_ON, PlayerPrefs.GetInt(Globe.SOUND_STATE_KEY));
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void StoredSoundOffKeepsTheMusicStopped()
	{
		Scene.Begin();
		// The value is stored before the scene is built, so the scene reads it when it starts.
		PlayerPrefs.SetInt(Globe.SOUND_STATE_KEY, Globe.SOUND_OFF);
		BuildMenuButtons();
		Scene.Activate();
		Player.Frame();
		Assert.False(music.isPlaying);
		Assert.Equal("shengyin-off", anim.objs[5].GetComponent<UISprite>().spriteName);
	}

	/// The share window and its backdrop as prefabs: a button for each platform, and a shareView named "ShareSDk" in the scene.
	void BuildSharing<T>(bool sdk) where T : MonoBehaviour
	{
		Scene.Begin();
		BuildMenuButtons();
		backGround = Scene.Add("back_ground", ui);
		backGround.AddComponent<UIDragObject>().enabled = false;
		// Without a shareView in the scene, sharing reports error code 1.
		if (sdk) Scene.Add<shareView>("ShareSDk");
		GameObject window = Player.Prefab("ShareWindow");
		window.tag = "share";
		string[] names = { "cancel", "weibo", "wx_hy", "wx_pyq", "atengxun", "facebook", "ftwitter" };
		for (int i = 0; i < names.Length; i++)
		{
			GameObject b = new GameObject(names[i]);
			b.transform.parent = window.transform;
			// The buttons sit 100 apart starting at x -300. cancel is at -300, the second button
			// at -200, and so on up to 300.
			Scene.Box(b, 80, 80).transform.localPosition = new Vector3(-300 + 100 * i, 0, 0);
			b.AddComponent<T>();
		}
		GameObject black = Player.Prefab("black_bg");
		black.tag = "bg_share";
		black.AddComponent<UISprite>();
		black.AddComponent<bg>();
		Scene.Activate();
		Player.Frame();
		// Button 2 opens the share window.
		TapMenuButton(2);
		Player.Frame(30);
	}

	[Fact]
	public void ShareWindowRisesSharesAndGoesAway()
	{
		BuildSharing<shareButton>(true);
		GameObject window = GameObject.FindWithTag("share");
		Assert.Same(ui.transform, window.transform.parent);
		Player.Frame(10);
		Assert.True(window.transform.localPosition.y > -700 && window.transform.localPosition.y < 0);
		// The backdrop alpha follows the window, from 0 at -700 to 0.5 at 0. At -350 it is 0.25.
		Scene.Near((700 + window.transform.localPosition.y) / 700 * 0.5f, GameObject.FindWithTag("bg_share").GetComponent<UISprite>().alpha, 0.01f);
		Player.Frame(30);
		Assert.Equal(Vector3.zero, window.transform.localPosition);
		Scene.Near(0.5f, GameObject.FindWithTag("bg_share").GetComponent<UISprite>().alpha, 1e-4f);
		Assert.False(anim.buttons[0].collider.enabled);
		// The second button shares. The output must carry the success message and the shared url.
		string printed = Scene.Output(() => Player.Tap(Scene.Screen(-200, 0)));
		Assert.Contains("分享成功", printed);
		Assert.Contains("\"url\":\"http://www.share-site.example\"", printed);
		Player.Frame(30);
		Assert.Null(GameObject.FindWithTag("share"));
		Assert.Null(GameObject.FindWithTag("bg_share"));
		// After sharing, both prefabs are gone, and the buttons and the background drag are back
		// on.
		Assert.True(anim.buttons[0].collider.enabled && backGround.GetComponent<UIDragObject>().enabled);
	}

	[Fact]
	public void SharingFailsWithoutTheSdkAndTheSecondButtonLeavesTheBackgroundFixed()
	{
		BuildSharing<shareButton1>(false);
		Player.Frame(30);
		// The button at 200 is the sixth. With shareButton1 the background drag stays off after
		// the window closes.
		string printed = Scene.Output(() => Player.Tap(Scene.Screen(200, 0)));
		Assert.Contains("fail! error code = 1", printed);
		Player.Frame(30);
		Assert.Null(GameObject.FindWithTag("share"));
		Assert.True(anim.buttons[0].collider.enabled);
		Assert.False(backGround.GetComponent<UIDragObject>().enabled);
	}

	[Fact]
	public void CancelOnlySlidesTheWindowOut()
	{
		BuildSharing<shareButton>(true);
		Player.Frame(30);
		// Cancel closes the window without printing any share message.
		string printed = Scene.Output(() => Player.Tap(Scene.Screen(-300, 0)));
		Assert.DoesNotContain("分享", printed);
		Player.Frame(30);
		Assert.Null(GameObject.FindWithTag("share"));
	}

	[Theory]
	[InlineData("Email", "mailto:contact%40studio.example")]
	[InlineData("Web", "http://www.studio.example")]
	public void AboutButtonsOpenMailOrTheWebPage(string name, string url)
	{
		Scene.Begin();
		ui = Scene.UIRoot();
		Scene.Box(Scene.Add(name, ui), 100, 100).gameObject.AddComponent<About_Button>();
		Scene.Activate();
		Player.Tap(Scene.Screen(0, 0));
		Assert.Equal(new[] { url }, Player.urlsOpened.ToArray());
	}

	[Fact]
	public void AndroidUtilsOpensEmailThroughJava()
	{
		// No scene is built here, so Player.Reset clears the recorded Java calls.
		Player.Reset();
		MyAndroidUtils.getInstance().OpenEmail();
		Assert.Equal(new[] { "cn.evverio.myshare.MyAppGlobel.OpenEmail" }, Player.javaCalls.ToArray());
	}
}
