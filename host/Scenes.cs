// The game's three scenes, built in code with the objects, names, tags, components, parents and
// field values that the scripts of src/ look up or read. Placeholders carry no art.
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// The keys are the scene names: "menu" is the one Program loads first, and the tests see all
	/// three in Engine.loadedScene.
	/// </summary>
	public static void Register()
	{
		Engine.scenes["menu"] = Menu;
		Engine.scenes["levelselection"] = LevelSelection;
		Engine.scenes["playscreen"] = PlayScreen;
	}

	/// <summary>
	/// x, y and z are relative to the parent; with no parent they are world coordinates.
	/// </summary>
	static GameObject Place(string name, float x, float y, float z = 0, GameObject parent = null)
	{
		var obj = new GameObject(name);
		obj.transform.parent = parent?.transform;
		obj.transform.localPosition = new Vector3(x, y, z);
		return obj;
	}

	static void Menu()
	{
		var ads = Place("TsAdsManager", 0, 0).AddComponent<TsAdsManager>();
		ads.PSBannerID = "ca-app-pub-0000000000000000/1000000001";
		ads.PSInterstitialID = "ca-app-pub-0000000000000000/1000000002";
		ads.PSUnityID = "1000003";
		ads.GooglePackage = "com.example.parking3d";
		ads.BannerPosition = AMPosition.Bottom;
		// The tests change these two before the first frame: JalvaNex makes LoadMoreFun open
		// nothing, and Game2D tags the ad requests child-directed.
		ads.GameAccount = AccountName.BrataLio;
		ads.GameGenre = GameType.Game3D;
		Place("BgSound", 0, 0).AddComponent<BgSoundController>();
		Place("MainMenu", 0, 0).AddComponent<MainMenuEfftecs>();
		// Play and RateUs start away from their resting places; the tests find them at x 2.74 and
		// -2.85 after about 1.6 s. Dialog waits at y -6 until Escape.
		Place("Play", 8, -1.5f);
		Place("RateUs", -8, -1.5f);
		Place("Dialog", 0, -6);
		var background = Place("background", 0, 0, 10);
		background.AddComponent<Renderer>();
		background.AddComponent<bgScrollling>().speed = 0.1f;
		foreach (var name in new[] { "collision", "partical1" })
		{
			var particles = Place(name, 0, 0);
			particles.AddComponent<ParticleSystem>();
			particles.AddComponent<Renderer>();
		}
		Place("ButtonEffect", 3, 2).AddComponent<ButtonEffect>();
		Place("ScaleBtnEffect", -3, 2).AddComponent<ScaleBtnEffect>();
		Place("Rotation", 5, 3).AddComponent<Rotation>();
		Place("LoopRotate", -5, 3).AddComponent<LoopRotate>();
		var blink = Place("BlinkEffect", 0, 3);
		blink.AddComponent<tk2dSprite>();
		blink.AddComponent<BlinkEffect>();
		Place("ScrollScript", 0, 4).AddComponent<ScrollScript>();
	}

	static void LevelSelection()
	{
		var picker = Place("LevelSelection", 0, 0).AddComponent<LevelsScript2>();
		// Panels are numbered from 1 (Level1 to Level8), while their children and the locks count
		// from 0 (screen0, lock0), so panel Level3 holds screen2.
		picker.Levels = new GameObject[8];
		picker.locks = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			var panel = picker.Levels[i] = Place("Level" + (i + 1), 0, 0);
			Place("screen" + i, 6.56f, 0.5f, 0, panel);
			Place("story" + i, -10.23f, 0.5f, 0, panel);
			Place("Ok" + i, 0, -4.34f, 0, panel);
			picker.locks[i] = Place("lock" + i, 0, 0.5f, 0, panel);
			picker.locks[i].SetActive(false);
			// Every panel and lock starts inactive, and the tests expect the stored panel to be
			// shown and, above the highest level, its lock.
			panel.SetActive(false);
		}
		picker.loadingMenu = Place("loadingMenu", 0, 0);
		picker.filling = Place("filling", 0, -2, 0, picker.loadingMenu);
		// A width of 0 makes the loading bar start empty; the tests expect the width never to
		// shrink until the play screen loads.
		picker.filling.AddComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, 0, 1);
		picker.loadingMenu.SetActive(false);
		Place("Left", -5, 0).AddComponent<tk2dButton>();
		Place("Right", 5, 0).AddComponent<tk2dButton>();
		Place("DownArrowEffect", 0, 3).AddComponent<DownArrowEffect>();
		Place("LeftArrowEffect", -6, 0).AddComponent<LeftArrowEffect>();
	}

	static void PlayScreen()
	{
		// tk2dcam comes before play, so that play.start_level's countdown holds over tk2dcam's 200.
		var counter = Place("tk2dCamera", 0, 0).AddComponent<tk2dcam>();
		var timer = Place("timer", 2.9f, 4, 1.23f);
		// play sits on "timer" and the text mesh on its child "Timer"; Find compares names
		// exactly, so "send timer ..." reaches play and the two never clash.
		var level = timer.AddComponent<play>();
		Place("Timer", 0, 0, 0, timer).AddComponent<tk2dTextMesh>();
		var car = Place("car", 0, 0);
		car.AddComponent<Rigidbody>();
		car.AddComponent<BoxCollider>();
		var game = car.AddComponent<CollisionScript>();
		var parkingPoint = Place("intermediate", 0, 1);
		parkingPoint.AddComponent<BoxCollider>();
		var map = Place("map", 0, 0);
		var camera = Place("camera", 0, 0, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		var arrow = Place("arrow", 0, 2);
		arrow.AddComponent<ArrowEffect>();
		var fade = Place("fade", 0, 0);
		fade.AddComponent<Image>().color = new Color(1, 1, 1, 0);
		fade.SetActive(false);
		foreach (var name in new[] { "Forward", "Backward", "Right", "Left" }) Place(name, 0, -2).AddComponent<Image>();
		Place("pause_button", 4, 4);
		foreach (var name in new[] { "pause_screen", "game_over_screen", "game_over_screen_1", "level_complete_screen", "game_complete_screen" })
			Place(name, 0, 10);
		level.levels_hurdles = new GameObject[8];
		for (int i = 0; i < 8; i++) level.levels_hurdles[i] = Place("hurdles" + (i + 1), 0, 0);
		// The arm starts at local y 13.5 under the forklift, the height the tests expect it back
		// at after it has gone up to 28.
		var forklift = Place("forklift", 300, 0, 300);
		var arm = Place("arm", 0, 13.5f, 0, forklift);
		var wall = Place("wall", 0, 0, 20);
		// In the tests only these tagged objects end the game on collision; the untagged hurdles1
		// does not.
		wall.tag = "gameover";
		wall.AddComponent<BoxCollider>();
		var traffic = Place("traffic", 20, 0, 0);
		traffic.tag = "TrafficCar";
		traffic.AddComponent<BoxCollider>();
		var drag = Place("Drag", 0, 0).AddComponent<Drag>();
		// Each event prints a line so that the tests can read which ones fired.
		drag.ActionDownEvent += () => System.Console.WriteLine("Drag: ActionDownEvent");
		drag.ActionMoveEvent += () => System.Console.WriteLine("Drag: ActionMoveEvent");
		drag.ActionUpEvent += () => System.Console.WriteLine("Drag: ActionUpEvent");
		var clock = Place("TimeHandler", 0, 3);
		clock.AddComponent<tk2dTextMesh>();
		clock.AddComponent<TimeHandler>();

		// The three scripts share one car and map; only tk2dcam gets the arm, only play the arrow,
		// and only CollisionScript the fade and animation objects.
		counter.car = level.car = game.car = car;
		counter.map = level.map = game.map = map;
		counter.arm = arm;
		level.m_camera = game.m_camera = camera;
		level.parkingPoint = game.parkingPoint = parkingPoint;
		level.arrow = arrow;
		game.fadeImg = fade;
		game.anim = Place("anim", 0, 0);
		game.anim2 = Place("anim2", 0, 0);
		game.p_anim = Place("p_anim", 0, 0);
	}
}
