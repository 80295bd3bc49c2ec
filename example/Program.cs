// The start: it plays the engine's part for each scene (the objects and fields the scene would
// load, the player loop, what a player presses) and prints what the game's scripts made of it.
using System;
using UnityEngine;
using a.a;

public class Program
{
	/// <summary>
	/// Every scene builder starts with PlayerLoop.NewScene, which empties GameObject.all and resets
	/// AdConfig, timeScale and the loaded levels, so each reading must be printed before the next
	/// scene is built.
	/// </summary>
	public static void Main()
	{
		MenuDemoControl menu = MenuScene(true);
		// Start runs only inside a frame, so the banner state is read after this frame, not
		// straight after MenuScene.
		PlayerLoop.Frame(0.02f);
		Console.WriteLine("menu: banner shown " + AdConfig.bannerShown + " at position " + AdConfig.bannerPosition);
		// AdConfig.isExitAdLoaded returns this flag to the SDK, so setting it before the key press
		// decides which branch the back key takes: the exit ad when it is loaded, the MoreGameQuit
		// panel when it is not.
		AdConfig.exitAdLoaded = true;
		// Frame clears Input.pressed when it ends, so each Press gives exactly one frame with the
		// key down.
		Press(KeyCode.Escape);
		Console.WriteLine("menu: Escape with an exit ad loaded, exit ad shown " + AdConfig.exitAdShown);
		AdConfig.exitAdLoaded = false;
		Press(KeyCode.Escape);
		Console.WriteLine("menu: Escape with none, MoreGameQuit active " + menu.MoreGameQuit.activeSelf);
		// Play is called directly, outside any frame; the tests expect the banner hidden, the
		// loading screen active and timeScale 0 right after it.
		menu.Play();
		Console.WriteLine("menu: Play, banner shown " + AdConfig.bannerShown + ", loading screen active " + menu._loading.gameObject.activeSelf
			+ " with " + menu._loading.NextScenes + ", timeScale " + Time.timeScale);
		// 300 frames of 0.02 s is 6 s of unscaled time. With timeScale 0, every deltaTime is 0, so
		// only a timer that counts unscaledDeltaTime gets past the five seconds the tests expect.
		Frames(300, 0.02f);
		Console.WriteLine("loading: after 6 s at timeScale 0, scenes loaded: " + string.Join(", ", Application.loadedLevels));

		// The pos box at x 5 is 1 unit wide, so Raycast enters it at x 4.5. The second box at
		// (4.47, 5) lies off the first beam's path.
		LaserRopeController laser = LaserScene("pos", "Untagged");
		Frames(20, 0.05f);
		Console.WriteLine("laser: beam ends at " + laser.GetComponent<LineRenderer>().GetPosition(1) + ", Rope at " + laser.Rope.transform.position
			+ " from posR1 " + laser.posR1.position + " towards posR2 " + laser.posR2.position + ", mirror beam on " + laser.mirrorBeamRenderer.enabled);
		// The mirror beam runs from the first hit towards mirrorTarget and enters the pos box at
		// (4.47, 5) on its bottom face, y 4.5.
		laser = LaserScene("guong", "pos");
		Frames(20, 0.05f);
		Console.WriteLine("laser: on the mirror, mirror beam on " + laser.mirrorBeamRenderer.enabled + " from " + laser.mirrorBeamRenderer.GetPosition(0)
			+ " to " + laser.mirrorBeamRenderer.GetPosition(1) + ", Rope2 at " + laser.Rope2.transform.position + " towards posR3 " + laser.posR3.position);
		// Tagging the second box xich switches the ropes: Rope3 moves towards posR6 and Rope2
		// stays at rest.
		laser = LaserScene("guong", "xich");
		Frames(20, 0.05f);
		Console.WriteLine("laser: mirror beam on xich, Rope3 at " + laser.Rope3.transform.position + " towards posR6 " + laser.posR6.position);

		// Chain does not call NewScene itself, so the scene is cleared here first.
		PlayerLoop.NewScene();
		RopeLengthAdjuster shrinking = Chain(true, 0.6f), growing = Chain(false, 4.6f);
		// This first frame runs each adjuster's Start before the shared trigger is set.
		PlayerLoop.Frame(0.02f);
		// len is static, so one assignment triggers every adjuster at once.
		RopeLengthAdjuster.len = true;
		Frames(100, 0.02f);
		Console.WriteLine("chains: the shrinking one at its limit, " + Sizes(shrinking) + "; the growing one stopped with it, " + Sizes(growing));
		// PlayerLoop.Run skips inactive objects, so the shrinking chain, already at its limit, no
		// longer stops the next run.
		shrinking.gameObject.SetActive(false);
		RopeLengthAdjuster.len = true;
		Frames(100, 0.02f);
		Console.WriteLine("chains: triggered again, the growing one at its limit, " + Sizes(growing) + "; trigger " + RopeLengthAdjuster.len);

		GameObject snow, water;
		tialv3 beam = BeamScene(out snow, out water);
		// Snow is deactivated when melted. Raycast skips inactive objects, so the printed beam end
		// moves on to the water box.
		beam.tiado = true;
		Frames(2, 0.02f);
		Console.WriteLine("melt: snow active " + snow.activeSelf + ", water a trigger " + water.GetComponent<Collider2D>().isTrigger
			+ ", beam ends at " + beam.GetComponent<LineRenderer>().GetPosition(1));
		// With tiado false, dongBang.Freeze(true) sets isTrigger false on the water.
		beam.tiado = false;
		Frames(1, 0.02f);
		Console.WriteLine("freeze: water a trigger " + water.GetComponent<Collider2D>().isTrigger);

		Console.WriteLine("rewarded video, admob:");
		// A main_type of admob with an id goes through the Java side's rewarded calls. The one
		// with main_type unity goes to Advertisement, whose Show always reports Finished.
		RewardedScene("{\"main_type\":\"admob\",\"main_id\":\"admob-video-1\"}").ShowRewarded();
		Console.WriteLine("rewarded video, unity:");
		RewardedScene("{\"main_type\":\"unity\",\"main_id\":\"rewardedVideo\"}").ShowRewarded();
	}

	public static void Frames(int count, float seconds)
	{
		for (int i = 0; i < count; i++) PlayerLoop.Frame(seconds);
	}

	public static void Press(KeyCode key)
	{
		Input.Press(key);
		PlayerLoop.Frame(0.02f);
	}

	/// <summary>
	/// Point objects get no Collider2D, so Raycast ignores them and ropes and targets never block a
	/// beam.
	/// </summary>
	public static Transform Point(float x, float y)
	{
		GameObject point = new GameObject();
		point.transform.position = new Vector3(x, y, 0);
		return point.transform;
	}

	/// <summary>
	/// Raycast treats the box as a unit square centred on (x, y); for x 5 it spans 4.5 to 5.5.
	/// </summary>
	public static GameObject Box(string tag, float x, float y)
	{
		GameObject box = Point(x, y).gameObject;
		box.tag = tag;
		box.AddComponent<Collider2D>().size = new Vector2(1, 1);
		return box;
	}

	/// <summary>
	/// Both MoreGameQuit and the loading screen start inactive. Run gives inactive objects no Start
	/// or Update until SetActive(true), and that call also sends OnEnable.
	/// </summary>
	public static MenuDemoControl MenuScene(bool withLoadingScreen)
	{
		PlayerLoop.NewScene();
		MenuDemoControl menu = new GameObject().AddComponent<MenuDemoControl>();
		menu.NextScenes = "Level1";
		menu.MoreGameQuit = new GameObject();
		menu.MoreGameQuit.SetActive(false);
		if (withLoadingScreen)
		{
			menu._loading = new GameObject().AddComponent<LoadingScenesControll>();
			menu._loading.gameObject.SetActive(false);
		}
		return menu;
	}

	// The laser at the origin fires along +x at a box tagged firstTag; on a mirror, the second beam
	// goes up at a box tagged secondTag. Each rope rests at its start point, one unit from its target.
	public static LaserRopeController LaserScene(string firstTag, string secondTag)
	{
		PlayerLoop.NewScene();
		GameObject source = new GameObject();
		source.AddComponent<LineRenderer>();
		LaserRopeController laser = source.AddComponent<LaserRopeController>();
		laser.rayOrigin = source.transform;
		laser.sourcePoint = Point(1, 0);
		laser.mirrorBeamRenderer = new GameObject().AddComponent<LineRenderer>();
		laser.mirrorTarget = Point(4.47f, 10);
		Box(firstTag, 5, 0);
		Box(secondTag, 4.47f, 5);
		laser.Rope = Point(-9, -9).gameObject;
		laser.posR1 = Point(-9, -9);
		laser.posR2 = Point(-9, -8);
		laser.Rope2 = Point(-6, -9).gameObject;
		laser.posR4 = Point(-6, -9);
		laser.posR3 = Point(-6, -8);
		laser.Rope3 = Point(-3, -9).gameObject;
		laser.posR5 = Point(-3, -9);
		laser.posR6 = Point(-3, -8);
		return laser;
	}

	/// <summary>
	/// The collider is 1.64 times the sprite's height; for example, size 0.6 gives a collider of
	/// 0.984.
	/// </summary>
	public static RopeLengthAdjuster Chain(bool xichlen, float size)
	{
		GameObject chain = new GameObject();
		chain.AddComponent<SpriteRenderer>().size = new Vector2(1, size);
		chain.AddComponent<CapsuleCollider2D>().size = new Vector2(1, size * 1.64f);
		RopeLengthAdjuster adjuster = chain.AddComponent<RopeLengthAdjuster>();
		adjuster.xichlen = xichlen;
		return adjuster;
	}

	/// <summary>
	/// Both values are formatted to three decimals, the exact text the chain test compares.
	/// </summary>
	public static string Sizes(RopeLengthAdjuster chain)
	{
		return "size " + chain.GetComponent<SpriteRenderer>().size.y.ToString("F3") + ", collider " + chain.GetComponent<CapsuleCollider2D>().size.y.ToString("F3");
	}

	// The beam fires along +x at snow, with water (a trigger) behind it.
	public static tialv3 BeamScene(out GameObject snow, out GameObject water)
	{
		PlayerLoop.NewScene();
		GameObject source = new GameObject();
		source.AddComponent<LineRenderer>();
		tialv3 beam = source.AddComponent<tialv3>();
		beam.rayOrigin = source.transform;
		beam.sourcePoint = Point(1, 0);
		snow = Box("snow", 5, 0);
		snow.AddComponent<tanBang>();
		water = Box("watter", 10, 0);
		water.AddComponent<dongBang>();
		// Raycast does not look at isTrigger, so the water still stops the beam once the snow is
		// gone.
		water.GetComponent<Collider2D>().isTrigger = true;
		return beam;
	}

	public static RewardedScript RewardedScene(string adsInfo)
	{
		PlayerLoop.NewScene();
		// Set after NewScene, which nulls adsInfo; getRewardedAdsInfo hands this string back to
		// the game.
		Rewarded.adsInfo = adsInfo;
		RewardedScript rewarded = new GameObject().AddComponent<RewardedScript>();
		// This frame runs the rewarded script's Start before ShowRewarded is called.
		PlayerLoop.Frame(0.02f);
		return rewarded;
	}
}
