// The scenes the game loads, built in code in place of the engine's scene files: each holds the
// objects that its scripts look up by name, with the field values they need, and no art.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		// Menu builds the same objects as Game, so the menu and the run share one scene.
		Engine.scenes["Game"] = Game;
		Engine.scenes["Menu"] = Game;
		Engine.scenes["characterSelection"] = CharacterSelection;
		// Only a Loading object, which loads Loading.levelName at its Start.
		Engine.scenes["LoadingScene"] = () => Obj("Loading").AddComponent<Loading>();
		Engine.scenes["StorePage"] = StorePage;
		Engine.scenes["settings"] = Settings;
		for (int i = 1; i <= 7; i++)
		{
			// name is declared inside the loop, so each builder captures its own Player1 to
			// Player7; Resources.Load returns these prefabs by name.
			string name = "Player" + i;
			Engine.RegisterPrefab(name, () => Player(name));
		}
	}

	/// <summary>
	/// Positions are local to parent, or world positions with none; every object this file builds
	/// starts here.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	// A GUITexture at a viewport position, its inset centred on it.
	static GUITexture Tex(string name, float x, float y, Transform parent = null, float alpha = 0.5f)
	{
		GUITexture t = Obj(name, x, y, 0, parent).AddComponent<GUITexture>();
		// A 100 by 100 pixel box centred on the viewport point given as x and y.
		t.pixelInset = new Rect(-50, -50, 100, 100);
		// While alpha stays 0 the host's show scene leaves the texture out.
		t.color = new Color(0.5f, 0.5f, 0.5f, alpha);
		return t;
	}

	static GUIText Text(string name, float x, float y)
	{
		return Obj(name, x, y).AddComponent<GUIText>();
	}

	/// <summary>
	/// Every box gets a Collider, solid unless trigger is set, and the tag that scripts compare; no
	/// tag leaves it Untagged.
	/// </summary>
	static GameObject Box(string name, float x, float y, float z, float sx, float sy, float sz, Transform parent = null, bool trigger = false, string tag = "Untagged")
	{
		GameObject go = Obj(name, x, y, z, parent);
		go.tag = tag;
		go.transform.localScale = new Vector3(sx, sy, sz);
		go.AddComponent<Collider>().isTrigger = trigger;
		return go;
	}

	static GameObject MainCamera(float x, float y, float z, float size)
	{
		GameObject camera = Obj("Main Camera", x, y, z);
		// The MainCamera tag is what Camera.main looks for; the host's Point uses it to aim at
		// colliders.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>().orthographicSize = size;
		return camera;
	}

	static void Coin(Transform set, float x, float z)
	{
		// Coins are trigger boxes named Coinn, tagged Coin, 2 above the set, with x and z relative
		// to it.
		Box("Coinn", x, 2, z, 2, 2, 4, set, true, "Coin").AddComponent<cointRotation>();
	}

	static void Links()
	{
		// The settings reader, the link and banner configuration and the three web view scripts,
		// built by both Game and Settings.
		Obj("LoadXML").AddComponent<LoadXML>();
		Obj("gameConfigs").AddComponent<gameConfigs>();
		GameObject web = Obj("WebView");
		web.AddComponent<WebViewBehavior>();
		web.AddComponent<WebViewBehavior2>();
		web.AddComponent<WebViewTest>();
	}

	// The runner: a body resting on the road, its animator, and the camera's target AJ.
	static GameObject Player(string name)
	{
		// Height 4 centred at 2 puts the base at 0, level with the top of the road built in Theme.
		GameObject player = Box(name, 0, 2, 0, 4, 4, 6, null, false, "Player");
		player.AddComponent<Rigidbody>().mass = 100;
		player.AddComponent<AudioSource>();
		Animator animator = player.AddComponent<Animator>();
		GameObject body = Obj("body", 0, 0, 0, player.transform);
		body.AddComponent<Renderer>();
		body.AddComponent<texturechange>();
		Obj("AJ", 0, 0, 0, player.transform);
		// The runner gets the player object and its own animator through fields.
		PlyerMStright runner = player.AddComponent<PlyerMStright>();
		runner.myplayer = player;
		runner.anim = animator;
		return player;
	}

	// A theme: a road of 434 tagged Ground, a save point in each lane, a booster place and, but in
	// the menu's theme 5, coins in the middle lane and an obstacle in the right lane.
	static GameObject Theme(Transform group, int index, LoopTrackCs.Tracks track)
	{
		GameObject theme = Obj("Theme" + index, 0, 0, 0, group);
		// The road spans z from -217 to 217 in the theme, its top at y 0.
		Box("RopeSurferRoad-1", 0, -1, 0, 50, 2, 434, theme.transform, false, "Ground");
		// Lanes sit at x -17, 0 and 16, the same lanes used for obstacles and pickups elsewhere in
		// this file.
		foreach (float lane in new float[] { -17, 0, 16 }) Box("startPoint", lane, 3, -140, 10, 6, 4, theme.transform, true, "startPoint");
		// boosterPlaces shares the theme's index, so both arrays need length 12 before Theme runs.
		track.boosterPlaces[index] = Obj("boosterPlace", 0, 2, 150, theme.transform).transform;
		if (index != 5)
		{
			GameObject set = Obj("coinSet", 0, 0, -110, theme.transform);
			set.AddComponent<coinsVisibleCheck>();
			// Five coins at z -20 to 20 in steps of 10, so -130 to -90 in the theme.
			for (int i = -2; i <= 2; i++) Coin(set.transform, 0, i * 10);
			Box("Obstacle", 16, 3, 0, 8, 6, 10, theme.transform, true, "Obstacle");
		}
		// Only theme 5 of each group starts active; the rest are built but hidden, and show NAME
		// can still find them.
		theme.SetActive(index == 5);
		return theme;
	}

	static void Game()
	{
		// At z 1240, 10 short of the player marks at 1250.
		GameObject camera = MainCamera(0, 10, 1240, 5);
		SmoothFollowCs follow = camera.AddComponent<SmoothFollowCs>();
		follow._distance = Text("_distance", 0.5f, 0.93f);
		follow.magnetIcon = Obj("magnetIcon");
		follow.powereffect = Obj("powereffect");
		Links();

		// The track: two groups of twelve themes that leapfrog, and what the run starts with.
		LoopTrackCs loop = Obj("LoopTrack").AddComponent<LoopTrackCs>();
		loop.waterDrops = Obj("waterDrops").AddComponent<ParticleEmitter>();
		loop.startgme = Tex("startgme", 0.85f, 0.62f);
		loop.help1 = Tex("help1", 0.5f, 0.5f, null, 0);
		loop.help2 = Tex("help2", 0.2f, 0.5f, null, 0);
		loop.help3 = Tex("help3", 0.2f, 0.4f, null, 0);
		loop.help4 = Tex("help4", 0.5f, 0.4f, null, 0);
		Obj("forglass");
		Obj("PlayerPos2", 0, 2, 1250);
		Obj("PlayerStartPos", 0, 2, 1250);
		Obj("PlayermenuStartPos", 0, 2, 1250);
		loop.TrackGroup2 = new GameObject[2];
		for (int g = 0; g < 2; g++)
		{
			// Group 0 at z 1835.129 and group 1 at 1401.145 lie 433.984 apart, just under one road
			// length of 434.
			GameObject group = Obj("TrackGroup" + g, 0, 0, g == 0 ? 1835.129f : 1401.145f);
			// Only the arrays are set, so track1 and track2 must already be objects on the new
			// LoopTrackCs.
			LoopTrackCs.Tracks track = g == 0 ? loop.track1 : loop.track2;
			track.themes = new GameObject[12];
			track.boosterPlaces = new Transform[12];
			for (int t = 0; t < 12; t++) track.themes[t] = Theme(group.transform, t, track);
			loop.TrackGroup2[g] = group;
		}
		GameObject obstac = Obj("obstac");
		Transform o = obstac.transform;
		Box("SlideObstacle", 16, 3, 1300, 8, 6, 10, o, true, "SlideObstacle");
		Box("Box005", -17, 3, 1360, 8, 6, 10, o);
		loop.magnet = Box("magnet", 0, 2, 1470, 3, 3, 3, o, true, "Magnet");
		loop.coinsdouble = Box("coinsdouble", 16, 2, 1500, 3, 3, 3, o, true, "Doublex");
		loop.booster = Box("booster", -17, 2, 1580, 3, 3, 3, o, true, "Booster");
		loop.Key = Box("key", 0, 2, 1600, 3, 3, 3, o, true, "Key");
		loop.magicbox = Box("magicbox", 0, 2, 1640, 3, 3, 3, o, true, "Magicbox");
		// Bonus is the only pickup left Untagged.
		loop.bonus = Box("Bonus", 16, 2, 1600, 3, 3, 3, o, true);
		// The powerups order is bonus, magnet, booster.
		loop.powerups = new[] { loop.bonus, loop.magnet, loop.booster };
		loop.obstac = obstac;
		loop.coinset = Obj("coinset", 0, 0, 1505);
		loop.coinset.AddComponent<coinsVisibleCheck>();
		Coin(loop.coinset.transform, -17, -5);
		Coin(loop.coinset.transform, -17, 5);
		// Coins land at world z 1500 and 1510 in lane -17, and 1520, 1530 and 1540 in lane 16.
		for (int i = 1; i <= 3; i++) Coin(loop.coinset.transform, 16, 5 + i * 10);
		loop.lenght2 = 300;
		GameObject magnetTrigger = Box("MagnetTrigger", 0, -1.5f, 2500, 10, 1, 10, null, true);
		// Gravity off keeps the trigger from falling below the road while it waits at z 2500.
		magnetTrigger.AddComponent<Rigidbody>().useGravity = false;
		magnetTrigger.AddComponent<Magnet>();

		// The menu: its panels' buttons slide between these marks.
		(string, float, float)[] marks = { ("MenuFooterMain", 0.5f, 0.1f), ("MenuFooterdwn", 0.5f, -0.3f), ("MenuHeaderMain", 0.5f, 0.9f), ("MenuHeaderup", 0.5f, 1.3f),
			("setingBgMain", 0.5f, 0.5f), ("setingBgDwn", 0.5f, -0.6f), ("setingSoundMain", 0.8f, 0.55f), ("setingSoundDwn", 1.5f, 0.55f),
			("setingTitleMain", 0.5f, 0.75f), ("setingTitleUp", 0.5f, 1.3f), ("setingFBMain", 0.5f, 0.35f), ("setingFBDwn", 0.5f, -0.3f),
			("chermainposs", 0.5f, 0.3f), ("Upcheiconmain", 0.5f, 0.3f), ("storesetmainposs", 0.5f, 0.5f), ("storesettopposs", -0.5f, 1.5f),
			("storesetdwnposs", 1.5f, -0.5f) };
		// Each mark is an empty object at a viewport point; y below 0 or above 1 lies outside the
		// view.
		foreach ((string name, float x, float y) in marks) Obj(name, x, y);
		Text("totalkeystext", 0.3f, 1.0f);
		Text("Coins", 0.7f, 1.0f);
		GameObject menu = Obj("Menu");
		menu.AddComponent<AudioSource>();
		Transform m = Obj("MenuGUI", 0, 0, 0, menu.transform).transform;
		(string, float, float)[] buttons = { ("menuMGbtn", 0.2f, -0.3f), ("menuSTOREbtn", 0.5f, -0.3f), ("menuUGbtn", 0.8f, -0.3f), ("menuSETINGbtn", 0.15f, 1.3f),
			("menuACHIVbtn", 0.4f, 1.3f), ("menuLBbtn", 0.65f, 1.3f), ("menuCOIN", 0.88f, 1.3f), ("menuTitle", 0.5f, 1.3f),
			("menuTAP", 0.5f, 0.45f), ("upgSTOREbtn", 0.2f, -0.3f), ("upgBUYbtn", 0.5f, -0.3f), ("upgPLAYbtn", 0.8f, -0.3f),
			("upgiconbkbtn", 0.5f, -0.44f), ("upgBACKbtn", 0.15f, 1.3f), ("upgupgtitlebtn", 0.5f, 1.3f), ("upgCHER1btn", 0.1f, -0.3f),
			("upgCHER2btn", 0.3f, -0.3f), ("upgCHER3btn", 0.5f, -0.3f), ("upgCHER4btn", 0.7f, -0.3f), ("upgCHER5btn", 0.9f, -0.3f),
			("SettingBG", 0.5f, -0.6f), ("SettingCLOSE", 0.85f, 1.3f), ("SettingTITLE", 0.5f, 0.75f), ("SettingSOUND", 1.5f, 0.55f),
			("SettingFB", 0.5f, -0.3f), ("storeBACKbtn", 0.15f, 1.3f), ("storetitle", 0.5f, 1.3f), ("storebg", 0.5f, 0.5f),
			("storeNEXTbtn", 0.9f, 0.5f), ("storePREVFbtn", 0.1f, 0.42f), ("storeset1", 0.5f, -0.5f), ("storeset2", 1.5f, -0.5f) };
		foreach ((string name, float x, float y) in buttons)
			Tex(name, x, y, m, "menuTAP SettingTITLE storebg storeNEXTbtn storePREVFbtn".Contains(name) ? 0 : 0.5f);
		Menu_Vallavex menuScript = menu.AddComponent<Menu_Vallavex>();
		menuScript.Menu = m.gameObject;
		menuScript.cam = camera.GetComponent<Camera>();

		// The in-game HUD, its pause button and the pause panel.
		GameObject gui = Obj("GUI");
		gui.AddComponent<AudioSource>();
		// Gui_PlayArea.Start finds distance_Patch by name, so it must be built in this scene.
		Tex("distance_Patch", 0.5f, 0.97f, null, 0);
		GameObject panel = Obj("pausePanel");
		foreach (string name in new[] { "reset", "mute", "home", "Tgame", "closebutton" }) Tex(name, 0, 0, panel.transform);
		panel.AddComponent<pauseScreen>();
		// Inactive at first: its pauseScreen does not start until the pause button in
		// Gui_PlayArea.Update activates the panel and sets timeScale to 0.
		panel.SetActive(false);
		Gui_PlayArea hud = gui.AddComponent<Gui_PlayArea>();
		hud.pause = Tex("pause", 0.95f, 0.96f);
		hud.pausePanel = panel;

		Obj("levelFail").AddComponent<levelFail>();
		Text("bestTxt", 0.5f, 0.7f);
		Text("distanceTxt", 0.5f, 0.65f);
		Text("availableCoinsText", 0.5f, 0.6f);
		Tex("promo", 0, 0.52f);
		Tex("promoClose", 0.62f, 0.68f);
		Obj("promoManager").AddComponent<promoFun>();

		// The scene pieces.
		GameObject zombie = Box("zombie", -17, 3, 1420, 8, 6, 10, null, true, "zomb");
		// zombanim is the Animation added to the zombie itself.
		zombie.AddComponent<zomdie>().zombanim = zombie.AddComponent<Animation>();
		GameObject bullet = Box("Bullet", -17, 3, 1520, 1, 1, 1, null, false, "Bullet");
		Rigidbody bulletBody = bullet.AddComponent<Rigidbody>();
		bulletBody.useGravity = false;
		bulletBody.velocity = new Vector3(0, 0, -5);
		GameObject tyre = Box("Tyre", 60, 10, 1260, 2, 2, 2);
		// The tyre shares layer 8 with Floor8 at y 0, while Floor0 at y 5 stays in the default
		// layer, both below the tyre's start at y 10.
		tyre.layer = 8;
		tyre.AddComponent<Rigidbody>();
		tyre.AddComponent<Tyrecheck>();
		Box("Floor0", 60, 5, 1260, 10, 1, 10);
		Box("Floor8", 60, 0, 1260, 10, 1, 10).layer = 8;
		RopeJarAnimScript jar = Obj("RopeJar", 80, 5, 1260).AddComponent<RopeJarAnimScript>();
		jar.axis = "z";
		RopeJarAnimScript moving = Obj("RopeJarMoving", 80, 5, 1280).AddComponent<RopeJarAnimScript>();
		moving.ismoveto = true;
		moving.moveaxis = "x";
		// The moving jar starts at x 80, midway between movefrom 75 and moveto 85.
		moving.movefrom = 75;
		moving.moveto = 85;
		moving.movetime = 2;
		Obj("Ring", 90, 5, 1260).AddComponent<TestCircleLoop>();
		GameObject themeObjects = Obj("ThemeObjects", 100, 0, 1260);
		themeRObjects pieces = themeObjects.AddComponent<themeRObjects>();
		// Three children 5 to the side, 1 to 3 up and 10 to 30 along z of ThemeObjects.
		pieces.objects = new[] { Obj("piece1", 5, 1, 10, themeObjects.transform), Obj("piece2", 5, 2, 20, themeObjects.transform), Obj("piece3", 5, 3, 30, themeObjects.transform) };
		GUIText label = Text("SwipeLabel", 0.5f, 0.2f);
		label.gameObject.AddComponent<controlsCheck>().gText = label;
		Obj("Ball").AddComponent<ballDestroy>().level = 2;
		Obj("ScoreManager").AddComponent<ScoreManager>();
	}

	static void CharacterSelection()
	{
		MainCamera(0, 0, -10, 10);
		Text("TotalCoins", 0.5f, 0.95f);
		GameObject screen = Obj("CharacterSelection");
		characterSelTween selection = screen.AddComponent<characterSelTween>();
		selection.place = new Transform[7];
		GameObject group = Obj("CharGroup");
		for (int i = 0; i < 7; i++)
		{
			// Places and boxes share x from -4.5 to 4.5 in steps of 1.5; places at y 2, boxes
			// below at y -2.
			selection.place[i] = Obj("place" + (i + 1), -4.5f + i * 1.5f, 2).transform;
			Box("Ch" + (i + 1), -4.5f + i * 1.5f, -2, 0, 1.2f, 1.2f, 1, group.transform);
		}
		Box("playOrBuys", 0, -6, 0, 3, 1.5f, 1).AddComponent<Renderer>();
		selection.nxtButton = Box("Nxt", 4, -6, 0, 1.5f, 1.5f, 1);
		Box("Prev", -4, -6, 0, 1.5f, 1.5f, 1);
		Box("StoreButton", 0, 6, 0, 3, 1.5f, 1);
		selection.CharGroup = group;
		selection.home = Tex("home", 0.05f, 0.95f);
	}

	static void StorePage()
	{
		MainCamera(0, 0, -10, 10);
		Store store = Obj("Store").AddComponent<Store>();
		store.itemsGroup = Obj("itemsGroup");
		string[] products = { "UnlockAdsBtn", "UnlockCharBtn", "Recommend on Google +", "Share on FB", "Invite 5 friends", "Booster pack", "PRO pack",
			"Super pack", "Mini Keys Pack", "Mega pack", "Ultra pack", "Mega Keys Pack", "Super SurPlus Pack", "Super Smash Pack" };
		// Fourteen boxes from y 8 down by 1.4, the last at -10.2; names with spaces can be tapped
		// but not called.
		for (int i = 0; i < products.Length; i++) Box(products[i], -1.5f, 8 - i * 1.4f, 0, 4, 1.2f, 1, store.itemsGroup.transform);
		Box("Home", 4, 8, 0, 1.5f, 1.5f, 1);
		store.homeBtn = Tex("homeBtn", 0.02f, 0.9f);
	}

	static void Settings()
	{
		MainCamera(0, 0, -10, 10);
		Links();
		Tex("mute", 0.8f, 0.9f);
		Box("Home", -3, 5, 0, 2, 2, 1);
		Box("Mg", 3, 5, 0, 2, 2, 1);
		Obj("settings").AddComponent<settings>();
	}
}
