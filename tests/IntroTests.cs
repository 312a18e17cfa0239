/*
 * Builds a small menu with a video panel and a skip button, then follows the intro from playback
 * to the hand-off to the menu help view. Each test drives frames and touches through Player and
 * reads the results from scene objects and printed output.
 */
using UnityEngine;
using Xunit;

public class IntroTests
{
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void IntroMovesTheMenuAsideUntilSkippedOrEnded(bool skip)
	{
		Scene.Begin();
		GameObject ui = Scene.UIRoot();
		GameObject models = Scene.Add("models", ui);
		models.AddComponent<UIScrollView>();
		models.AddComponent<SpringPanel>().enabled = false;
		Scene.Add("model", Scene.Add("0", Scene.Add("grid", models)));
		ShowModelName names = models.AddComponent<ShowModelName>();
		names.label_obj = Scene.Add<UILabel>("label", ui).gameObject;
		names.dragObj = Scene.Add<BoxCollider>("drag", ui).gameObject;
		GameObject panel = Scene.Add<UIPanel>("videoPanel", ui).gameObject;
		MobileMovieTexture movie = Scene.Add<MobileMovieTexture>("movie", panel);
		movie.m_path = "intro.mp4";
		movie.length = 3;
		movie.gameObject.AddComponent<movie_Action>();
		GameObject star = Scene.Add("star", ui);
		GameObject button = Scene.Add("skip", panel);
		Scene.Box(button, 200, 100).transform.localPosition = new Vector3(0, -500, 0);
		video_button video = button.AddComponent<video_button>();
		video.movieObj = movie.gameObject; video.modelsObj = models; video.starObj = star;
		Scene.Activate();
		Player.Frame(13);
		// By the thirteenth frame the intro has pushed the model menu sideways. It must come back
		// to 0 later.
		Assert.Equal(4320, models.transform.localPosition.x);
		string printed = Scene.Output(() =>
		{
			if (skip) Player.Tap(Scene.Screen(0, -500));
			else Player.Frame(170);
		});
		Assert.False(movie.isPlaying);
		// Only a full playback prints the finished message. A skip stops the movie without
		// printing it.
		Assert.Equal(skip, !printed.Contains("intro.mp4 has finished"));
		Assert.Equal(0, panel.GetComponent<UIPanel>().alpha);
		Player.Frame(200);
		Assert.Equal(0, models.transform.localPosition.x);
		Assert.Same(ui.transform, GameObject.Find("MenuHelpView(Clone)").transform.parent);
		// Unity's == reports a destroyed object as null, so this checks that both objects were
		// removed.
		Assert.True(star == null && panel == null);
	}

	[Fact]
	public void TestVideoButtonPlaysTheClipFullScreen()
	{
		Scene.Begin();
		Scene.Add<TestVido>("video");
		Scene.Activate();
		// Unity screen y counts up from the bottom, so the point is written as 1280 minus its
		// distance from the top.
		Player.Tap(new Vector2(300, 1280 - 35));
		Assert.Equal(new[] { "testiphone.mp4" }, Player.moviesPlayed.ToArray());
	}
}
