// Each test loads its scene as the start does (Program) and drives the game's own scripts.
using System.IO;
using UnityEngine;
using a.a;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit builds a new instance for each test, so every test logs into its own StringWriter.
/// Parallel runs are turned off for the assembly because all tests share static state:
/// GameObject.all, AdConfig, Time and Input.
/// </summary>
public class GameTests
{
	StringWriter log = new StringWriter();

	public GameTests()
	{
		System.Console.SetOut(log);
	}

	[Fact]
	public void MenuStartShowsTheBannerAndResetsTimeScale()
	{
		Program.MenuScene(true);
		// timeScale is zeroed before the first frame, so the final assertion shows that Start sets
		// it back to 1.
		Time.timeScale = 0;
		PlayerLoop.Frame(0.02f);
		Assert.True(AdConfig.bannerShown);
		Assert.Equal(2, AdConfig.bannerPosition);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void BackKeyShowsTheExitAdElseTheQuitPanelElseQuits()
	{
		MenuDemoControl menu = Program.MenuScene(false);
		AdConfig.exitAdLoaded = true;
		Program.Press(KeyCode.Escape);
		Assert.True(AdConfig.exitAdShown);
		Assert.False(menu.MoreGameQuit.activeSelf);
		AdConfig.exitAdLoaded = false;
		Program.Press(KeyCode.Escape);
		Assert.True(menu.MoreGameQuit.activeSelf);
		Assert.False(Application.quitCalled);
		// With neither an ad nor a panel left, the third Escape is expected to reach
		// Application.Quit.
		menu.MoreGameQuit = null;
		Program.Press(KeyCode.Escape);
		Assert.True(Application.quitCalled);
	}

	[Fact]
	public void PlayGoesThroughTheLoadingScreenOrStraightToTheLevel()
	{
		MenuDemoControl menu = Program.MenuScene(true);
		PlayerLoop.Frame(0.02f);
		menu.Play();
		Assert.False(AdConfig.bannerShown);
		Assert.True(menu._loading.gameObject.activeSelf);
		Assert.Equal("Level1", menu._loading.NextScenes);
		Assert.Equal(0, Time.timeScale);
		// With a loading screen, Play loads nothing at once; the screen loads the level later.
		// Without one, Level1 is loaded immediately.
		Assert.Empty(Application.loadedLevels);

		menu = Program.MenuScene(false);
		PlayerLoop.Frame(0.02f);
		menu.Play();
		Assert.Equal(new[] { "Level1" }, Application.loadedLevels);
	}

	[Fact]
	public void LoadingScreenLoadsTheNextSceneOnceAfterFiveUnscaledSeconds()
	{
		MenuDemoControl menu = Program.MenuScene(true);
		PlayerLoop.Frame(0.02f);
		menu.Play();
		// 49 frames of 0.1 s is 4.9 s, just short of five. The 100 frames that follow pass it, and
		// the single entry shows the level is loaded once, not on every later frame.
		Program.Frames(49, 0.1f);
		Assert.Empty(Application.loadedLevels);
		Program.Frames(100, 0.1f);
		Assert.Equal(new[] { "Level1" }, Application.loadedLevels);
	}

	[Fact]
	public void LaserMovesTheRopeWhileItHitsPosAndBackWhenNot()
	{
		LaserRopeController laser = Program.LaserScene("pos", "Untagged");
		Program.Frames(11, 0.05f);
		// Eleven frames of 0.05 s are expected to leave the rope halfway between posR1 at y -9 and
		// posR2 at y -8.
		Assert.Equal(-8.5f, laser.Rope.transform.position.y, 3);
		Assert.Equal(4.5f, laser.GetComponent<LineRenderer>().GetPosition(1).x, 3);
		Assert.False(laser.mirrorBeamRenderer.enabled);
		// Moving sourcePoint onto the second box turns the beam away from pos, so the rope is
		// expected to return to -9.
		laser.sourcePoint.position = new Vector3(4.47f, 5, 0);
		Program.Frames(20, 0.05f);
		Assert.Equal(-9f, laser.Rope.transform.position.y, 3);
	}

	[Fact]
	public void MirrorTurnsTheSecondBeamOnAndItMovesRope2OrRope3()
	{
		LaserRopeController laser = Program.LaserScene("guong", "pos");
		Program.Frames(11, 0.05f);
		Assert.True(laser.mirrorBeamRenderer.enabled);
		// 4.5 is the bottom face of the pos box centred at y 5.
		Assert.Equal(4.5f, laser.mirrorBeamRenderer.GetPosition(1).y, 3);
		Assert.Equal(-8.5f, laser.Rope2.transform.position.y, 3);
		Assert.Equal(-9f, laser.Rope3.transform.position.y, 3);
		Assert.Equal(-9f, laser.Rope.transform.position.y, 3);

		laser = Program.LaserScene("guong", "xich");
		Program.Frames(11, 0.05f);
		Assert.Equal(-8.5f, laser.Rope3.transform.position.y, 3);
		Assert.Equal(-9f, laser.Rope2.transform.position.y, 3);

		// The main beam leaves the mirror for another box: Rope3 returns to rest.
		laser.sourcePoint.position = new Vector3(4.47f, 5, 0);
		Program.Frames(20, 0.05f);
		Assert.False(laser.mirrorBeamRenderer.enabled);
		Assert.Equal(-9f, laser.Rope3.transform.position.y, 3);
	}

	[Fact]
	public void ChainsShrinkAndGrowToTheirLimitsAndOneLimitStopsThemAll()
	{
		PlayerLoop.NewScene();
		RopeLengthAdjuster shrinking = Program.Chain(true, 0.6f), growing = Program.Chain(false, 4.6f);
		PlayerLoop.Frame(0.02f);
		RopeLengthAdjuster.len = true;
		Program.Frames(100, 0.02f);
		// Each sprite moved a quarter unit, 0.6 to 0.35 and 4.6 to 4.85, before the shrinking
		// chain's limit cleared len for both.
		Assert.Equal("size 0.350, collider 1.000", Program.Sizes(shrinking));
		Assert.Equal("size 4.850, collider 8.044", Program.Sizes(growing));
		Assert.False(RopeLengthAdjuster.len);
		shrinking.gameObject.SetActive(false);
		RopeLengthAdjuster.len = true;
		Program.Frames(100, 0.02f);
		Assert.Equal("size 5.000, collider 8.200", Program.Sizes(growing));
	}

	[Fact]
	public void EachBeamModeActsOnlyOnItsOwnTag()
	{
		GameObject snow, water;
		tialv3 beam = Program.BeamScene(out snow, out water);
		// Two frames with tiado false leave the snow alone.
		Program.Frames(2, 0.02f);
		Assert.True(snow.activeSelf);
		beam.tiado = true;
		Program.Frames(2, 0.02f);
		Assert.False(snow.activeSelf);
		Assert.True(water.GetComponent<Collider2D>().isTrigger);
		beam.tiado = false;
		Program.Frames(1, 0.02f);
		Assert.False(water.GetComponent<Collider2D>().isTrigger);
	}

	[Fact]
	public void RewardedVideoShowsAdmobElseFallsBackToUnityAds()
	{
		Program.RewardedScene("{\"main_type\":\"admob\",\"main_id\":\"video-1\"}").ShowRewarded();
		// Debug.Log writes through Console, which the constructor redirected to log.
		Assert.Contains("Load Admob video completed\nXem xong video", log.ToString());
		Assert.DoesNotContain("Show unity video", log.ToString());

		// A missing main_id reads as empty, and admob fails to load it.
		Program.RewardedScene("{\"main_type\":\"admob\"}").ShowRewarded();
		Assert.Contains("Load Admob video fail\nShow unity video id \nVideo unity finish\n", log.ToString());

		Program.RewardedScene("{\"main_type\":\"unity\"}").ShowRewarded();
		// EndsWith shows the Unity Ads lines were the last output, with no admob attempt after
		// them.
		Assert.EndsWith("Show unity video id \nVideo unity finish\n", log.ToString());
	}

	[Fact]
	public void SdkStartReachesItsListener()
	{
		new SDK.Api.SDKControl();
		// App.start answers onFinish with the appId it was given and "started", which
		// SDKControl.onFinish logs.
		Assert.Contains("SDK onFinish 83 started", log.ToString());
	}
}
