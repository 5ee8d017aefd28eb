// The game's levels as the host builds them (Unity's scene files are not written): the objects and
// fields that each level's scripts look up or read, wired as they expect. Art and sounds are blank
// named placeholders.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Facebook;

static class Levels
{
	public static bool adsEnabled = true; // GameManager's inspector setting for the next run level built

	public static string Build (int level)
	{
		switch (level)
		{
		case 0:
			return MainMenu();
		case 1:
			return DemoLevel();
		case 2:
			GUITouchScroll list = List<GUITouchScroll>("Achievements");
			list.numRows = 25;
			return "Achievements";
		case 3:
		case 4:
			new GameObject("FacebookLoader").AddComponent<IOSFacebookLoader>();
			return level == 3 ? "Rank" : "FriendScores";
		case 6:
			GUITouchScroll_unlocks shop = List<GUITouchScroll_unlocks>("Upgrades");
			shop.numRows = 5;
			shop.unlockable0 = Blank<Texture>("star burst");
			shop.unlockable1 = Blank<Texture>("glowing star burst");
			shop.unlockable2 = Blank<Texture>("cloud burst");
			shop.unlockable3 = Blank<Texture>("smiley burst");
			shop.unlockable4 = Blank<Texture>("skull burst");
			shop.questionTexture = Blank<Texture>("question");
			return "Upgrades";
		}
		return "Level" + level;
	}

	static string MainMenu ()
	{
		GameObject menuObject = new GameObject("MainMenu");
		menuObject.AddComponent<AchieveInstantiate>();
		MainMenu menu = menuObject.AddComponent<MainMenu>();
		menu.Play = Button("Play", 0.5f, 0.65f);
		menu.Achievements_button = Button("Achievements", 0.5f, 0.4f);
		menu.Rank = Button("Rank", 0.3f, 0.4f);
		menu.Friends = Button("Friends", 0.7f, 0.4f);
		menu.Exit = Button("Exit", 0.9f, 0.85f);
		menu.score = Label("Score", 0.5f, 0.9f, "");
		menu.score.enabled = false;
		menu.clickSound = Blank<AudioClip>("click");
		GameObject music = new GameObject("BGmusic");
		music.AddComponent<AudioSource>();
		music.AddComponent<BGmusic>().backGroundMusic = Blank<AudioClip>("music");
		return "MainMenu";
	}

	static string DemoLevel ()
	{
		GameObject managerObject = new GameObject("GameManager");
		managerObject.AddComponent<AchieveInstantiate>();
		GameManager game = managerObject.AddComponent<GameManager>();
		game.adsEnabled = adsEnabled;
		game.UI = new ui {
			ScoreUI = Label("Score", 0.15f, 0.95f, ""),
			newRecordUI = Label("NewRecord", 0.15f, 0.95f, ""),
			CoinsUI = Label("Coins", 0.5f, 0.8f, ""),
			bestScoreUI = Label("Best", 0.5f, 0.7f, ""),
			loadingUI = Label("Loading", 0.5f, 0.6f, "Loading..."),
			startHintUI = Label("StartHint", 0.5f, 0.5f, "TAP TO START"),
			restrartButton = Button("Restart", 0.5f, 0.45f),
			mainMenuButton = Button("MainMenu", 0.08f, 0.85f),
			exitButton = Button("Exit", 0.92f, 0.85f),
			myRank = Button("Rank", 0.14f, 0.2f),
			friendScoresButton = Button("FriendScores", 0.26f, 0.2f),
			rateButton = Button("Rate", 0.38f, 0.2f),
			videoButton = Button("Video", 0.5f, 0.2f),
			moreAppsButton = Button("MoreApps", 0.62f, 0.2f),
			upgradesButton = Button("Upgrades", 0.74f, 0.2f),
			clickSound = Blank<AudioClip>("click"),
			coinSound = Blank<AudioClip>("coin"),
		};
		game.unlockButtonTexture = Blank<Texture>("upgrades");
		game.unlockButtonTexture_new = Blank<Texture>("upgrades new");
		game.movieTexture_green = Blank<Texture>("video green");
		game.movieTexture_red = Blank<Texture>("video red");
		game.panel = new GameObject("AchievementPanel");
		game.panel.transform.localScale = new Vector3(0.64f, 0.2f, 1);
		game.achivementDescription = game.panel.AddComponent<Text>();
		game.PlayerSpawnPoint = Point("PlayerSpawnPoint", 0, 1);
		game.levelStartPoint = Point("levelStartPoint", 8, 0);
		game.levelPart = Box(Prefab("LevelPart"), 10, 1, false);
		game.Obstacles = new List<obstacles> { Kind("Rock", 1, 1), Kind("Bird", 2.5f, 3.5f) };
		Box(Point("StartPlatform", 3.5f, 0), 19, 1, false); // under the spawn point, up to the first level part

		GameObject player = new GameObject("Player") { tag = "Player" };
		player.transform.position = game.PlayerSpawnPoint.position;
		player.AddComponent<Rigidbody2D>().gravityScale = 3;
		player.AddComponent<BoxCollider2D>();
		player.AddComponent<RunController>().bursts = new[] {
			Prefab("Star Burst"), Prefab("Glowing Star Burst"), Prefab("Cloud Burst"),
			Prefab("Smiley Burst"), Prefab("Skull Burst") };

		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 3, -10);
		CameraFollow follow = camera.AddComponent<CameraFollow>();
		follow.target = player.transform;
		follow.offset = new Vector2(4, 3);

		GoogleMobileAdsCustomScript admob = new GameObject("AdmobObj").AddComponent<GoogleMobileAdsCustomScript>();
		admob.bannerUnitId = "banner-unit";
		admob.interstitialUnitId = "interstitial-unit";
		return "DemoLevel";
	}

	// Achievements (level 2) and upgrades (level 6): an IMGUI list with its skin and sizes.
	static T List<T> (string name) where T : MonoBehaviour
	{
		GameObject listObject = new GameObject(name);
		listObject.AddComponent<AchieveInstantiate>();
		dynamic list = listObject.AddComponent<T>();
		list.optionsSkin = Blank<GUISkin>("options");
		list.optionsSkin.customStyles = new[] { Style("Button"), Style("lockedStyle"), Style("unlockableButton"), Style("activeButton") };
		list.rowSize = new Vector2(0, 40);
		list.windowMargin = new Vector2(20, 20);
		list.listMargin = new Vector2(10, 30);
		list.rowSelectedStyle = Style("rowSelected");
		return list;
	}

	static GUIStyle Style (string name)
	{
		return new GUIStyle { name = name };
	}

	static T Blank<T> (string name) where T : Object, new()
	{
		return new T { name = name };
	}

	static GUITexture Button (string name, float x, float y)
	{
		GUITexture button = Point(name, x, y).gameObject.AddComponent<GUITexture>();
		button.texture = Blank<Texture>(name.ToLower());
		button.gameObject.AddComponent<GUIScale>();
		return button;
	}

	static GUIText Label (string name, float x, float y, string text)
	{
		GUIText label = Point(name, x, y).gameObject.AddComponent<GUIText>();
		label.text = text;
		label.gameObject.AddComponent<TextScale>();
		return label;
	}

	static Transform Point (string name, float x, float y)
	{
		GameObject point = new GameObject(name);
		point.transform.position = new Vector3(x, y, 0);
		return point.transform;
	}

	// A prefab: an object kept outside the scene, cloned by Instantiate.
	static Transform Prefab (string name, string tag = "Untagged")
	{
		GameObject prefab = new GameObject(name) { tag = tag };
		Engine.objects.Remove(prefab);
		return prefab.transform;
	}

	static Transform Box (Transform target, float width, float height, bool trigger)
	{
		BoxCollider2D box = target.gameObject.AddComponent<BoxCollider2D>();
		box.size = new Vector2(width, height);
		box.isTrigger = trigger;
		return target;
	}

	// An obstacle kind one unit square, spaced 6 to 10 units apart, at heights minY to maxY.
	static obstacles Kind (string name, float minY, float maxY)
	{
		return new obstacles {
			obstaclePrefab = Box(Prefab(name, "Obstacle"), 1, 1, true),
			Positions = new positions { min = new Vector2(6, minY), max = new Vector2(10, maxY) } };
	}
}
