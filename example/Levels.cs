// The host's part: builds each level the scripts load, in build order, with the objects they find
// by name, the components they get and the inspector fields they read. Art is left blank.
using UnityEngine;
using UnityEngine.UI;

public static class Levels
{
	/// <summary>
	/// Each name gets its own object holding one AudioSource, built in the Splash level.
	/// </summary>
	static readonly string[] Sounds = { "ButtonClick", "GameMusic", "GameIntro", "CoinSound", "PauseSound", "GameOverSound", "MessageSound", "ExplosionSound", "SwypeSound" };

	public static void Register()
	{
		// The order of these calls is the build order: Splash is index 0, which Host.Start loads,
		// Menu is 1, Play is 2, and so on up to InAppPurchases at 6.
		Engine.AddLevel("Splash", Splash);
		Engine.AddLevel("Menu", Menu);
		Engine.AddLevel("Play", Play);
		Engine.AddLevel("Options", Options);
		Engine.AddLevel("Upgrades", Upgrades);
		Engine.AddLevel("Achievements", Achievements);
		Engine.AddLevel("InAppPurchases", InAppPurchases);
	}

	/// <summary>The first level: defaults, services, and the objects kept across levels.</summary>
	static void Splash()
	{
		MainCamera();
		foreach (string sound in Sounds)
		{
			GameObject source = Make(sound);
			source.AddComponent<AudioSource>();
			source.AddComponent<DontDestroy>();
		}
		GameObject ads = Make("Ads");
		ads.AddComponent<GoogleMobileAdsScript>();
		ads.AddComponent<DontDestroy>();
		GameObject recording = Make("Everyplay");
		recording.AddComponent<RecordingRemote>();
		recording.AddComponent<DontDestroy>();
		Make("IAPManager").AddComponent<IAPManager>();
		Make("SmartIAPListener").AddComponent<SmartIAPListener>();
		GameObject launcher = Make("Launcher");
		launcher.AddComponent<PlayerPrefsManager>();
		launcher.AddComponent<StartUp>();
		launcher.AddComponent<Initializer>();
		launcher.AddComponent<FirstLoad>();
	}

	static void Menu()
	{
		GameObject camera = MainCamera();
		camera.AddComponent<PlayerPrefsManager>();
		camera.AddComponent<MainMenuMusic>();
		camera.AddComponent<ChartboostInvoker>();
		camera.AddComponent<BackButtonQuit>();
		// MenuScreen returns its Header, so this MetersDisplay label becomes that header's child,
		// beside CoinsDisplay.
		Label("MetersDisplay", MenuScreen(camera));
		camera.AddComponent<PositionHeader>();
		Button<LeaderboardsLink>("Leaderboard", Make("Header 1"));
		Button<IAPLink>("Shop", Make("Options 1"));
		Make("black").AddComponent<Animator>();
		GameObject player = Make("Player");
		player.AddComponent<Animator>();
		player.AddComponent<Rigidbody2D>();
		// Popup builds the object inactive, so StateManager holds a reference to an object that
		// stays hidden until some script activates it.
		player.AddComponent<StateManager>().Popup = Popup("NotEnoughCoins");
		Make("PlayerLock");
		Label("Player_name");
		Label("Player_desc");
		Button<Prev_character>("Arrow_L");
		Button<Next_character>("Arrow_R");
		// Label gives only a Text, so Select also gets a collider and its two scripts added here,
		// under Button_up.
		GameObject select = Label("Select", Make("Button_up"));
		select.AddComponent<Collider2D>();
		select.AddComponent<ButtonTextEffect>();
		select.AddComponent<Select_character>();
		Button<PlayGame>("Play");
		Button<Upgrades_link>("Upgrades");
		Button<Achievements_link>("Achievements");
		Button<OpenFacebook>("Facebook");
		Button<OpenTwitter>("Twitter");
		Button<OpenBrivito>("Studio");
		Button<OpenEveryplay>("Feed");
	}

	static void Play()
	{
		MainCamera();
		GameObject player = Make("Player");
		player.tag = "Player";
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Collider2D>();
		player.AddComponent<Animator>();
		player.AddComponent<PlayerState>();
		GameObject addons = Make("Addons");
		addons.AddComponent<PlayerAddons>().Player = player;
		SuperpowerManager powers = player.AddComponent<SuperpowerManager>();
		// Both bars are children of Addons, not of the player, and SuperpowerManager reaches them
		// only through these fields.
		powers.SuperpowerBar = Make("SuperpowerBar", addons);
		powers.SuperpowerBar.AddComponent<SpriteRenderer>();
		powers.UnderBar = Make("UnderBar", addons);
		powers.UnderBar.AddComponent<SpriteRenderer>();
		player.AddComponent<PlayerGone>();
		player.AddComponent<Grass>();

		GameObject start = Make("Start");
		GameManager game = start.AddComponent<GameManager>();
		start.AddComponent<Ach_manager>();
		Make("End", null, 0, -60);
		Make("FirstWall", null, 0, 1).AddComponent<Collider2D>();
		GameObject wall = Make("WallOfDeath", null, 0, 5);
		wall.AddComponent<Collider2D>();
		wall.AddComponent<SpriteRenderer>();
		wall.AddComponent<WallOfDeath>();
		Make("EscapeBar").AddComponent<SpriteRenderer>();

		GameObject smasher = Make("Smasher");
		smasher.tag = "Smasher";
		smasher.AddComponent<Collider2D>();
		smasher.AddComponent<RemoveSmasher>();
		GameObject touch = Make("TouchDetector");
		touch.AddComponent<Collider2D>();
		touch.AddComponent<TimerPosition>();
		// smasherPrefab holds the smasher's Rigidbody2D, so Instantiate on it clones the whole
		// Smasher object and returns the clone's Rigidbody2D; once Prefab clears the object's
		// inScene mark, WakeBatch at the end of the build skips the prefab's own RemoveSmasher, so
		// only clones are woken.
		touch.AddComponent<ControlManager>().smasherPrefab = smasher.AddComponent<Rigidbody2D>();
		Engine.Prefab(smasher);

		GameObject header = Make("Header");
		header.AddComponent<Collider2D>();
		header.AddComponent<MenuManager>();
		Label("CoinsDisplay", header);
		Label("MetersDisplay", header);
		GameObject title = Label("Title");
		title.AddComponent<Shadow>();
		title.AddComponent<MessagesColors>();
		Label("Subtitle");
		GameObject timer = Make("Timer");
		timer.AddComponent<CenterThis>();
		Label("TimeDisplay", timer);
		Make("CoinsIcon").AddComponent<Left_align>();
		Make("MetersIcon").AddComponent<Right_align>();

		GameObject pause = Make("Pause", null, 40, -10);
		Button<ResumeGame>("Resume", pause);
		Button<RestartLink>("Restart", pause);
		Button<MainMenuLink>("MainMenu", pause);

		GameObject window = Make("POPUP WINDOW", null, 25, 0);
		Label("MetersDisplay2", window);
		Label("CoinsDisplay2", window);
		Label("RecordMeters", window);
		Label("Player_stats", window);
		// One NotEnoughCoins popup is shared by Lucky, Revive, HandOfGod and the GetCoins button
		// built inside it below.
		GameObject notEnough = Popup("NotEnoughCoins");
		Button<BonusCoins>("Get_up_1", window);
		Label("desc_1", Make("SubBox_1", window));
		Button<LuckyTicket>("Lucky", window).notEnoughCoinsPopup = notEnough;
		Label("desc_2", Make("SubBox_2", window));
		Button<BackToLife>("Revive", window).notEnoughCoinsPopup = notEnough;
		Button<HogToLife>("HandOfGod", window).notEnoughCoinsPopup = notEnough;
		Button<ShareRecording>("Share", window);
		Button<VideoRewardLink>("Video", window);
		Button<RestartLink>("Retry", window);
		Button<MainMenuLink>("Home", window);

		GameObject inApp = Make("InAppPopup");
		Label("PopupCoins", inApp).AddComponent<PopupCoinDisplay>();
		Button<CloseInAppPopup>("Close", inApp).popup = inApp;
		Button<IAPLink>("Shop", inApp);
		// Deactivated while the level is still being built, so WakeBatch, which skips scripts on
		// inactive objects, does not wake its scripts when the build ends.
		inApp.SetActive(false);
		// GetCoins sits inside the NotEnoughCoins popup and is given both popups: the one it sits
		// in and the shop popup.
		ShowIAPPopup getCoins = Button<ShowIAPPopup>("GetCoins", notEnough);
		getCoins.popup = inApp;
		getCoins.thisPopup = notEnough;

		// The five pickups become prefabs once and every section's spawner shares them; the array
		// order must match the spawner fields set in Section, gold first and hog last.
		GameObject[] pickups = { Pickup<CoinManager>("Gold"), Pickup<Freeze>("Freeze"), Pickup<Smash>("Smash"), Pickup<Shield>("Shield"), Pickup<Hog>("Hog") };
		game.NumberOfPuzzles = 40;
		game.Puzzles = new GameObject[game.NumberOfPuzzles];
		// NumberOfPuzzles sets the array length, and each slot from 0 to 39 gets its own section
		// prefab.
		for (int index = 0; index < game.Puzzles.Length; index++)
			game.Puzzles[index] = Section(index, pickups);
	}

	/// <summary>A section 20 high: a coin, a pickup spawner, and a stone, door, grass or TNT in turn.</summary>
	static GameObject Section(int index, GameObject[] pickups)
	{
		GameObject section = Make("Section " + index);
		section.AddComponent<RemoveAfterTooFar>();
		Make("1. Background", Make("Static", section)).AddComponent<SpriteRenderer>();
		// The coin sits at local (1, -5) in its section, and Trigger gives it a trigger collider
		// before CoinManager is added.
		GameObject coin = Trigger(Make("Coin", section, 1, -5));
		coin.AddComponent<CoinManager>();
		coin.AddComponent<Spin>();
		Spawner spawner = Make("Spawner", section, -1, -10).AddComponent<Spawner>();
		spawner.gold = pickups[0];
		spawner.freeze = pickups[1];
		spawner.smash = pickups[2];
		spawner.shield = pickups[3];
		spawner.hog = pickups[4];
		spawner.GoldOds = 40;
		spawner.FreezeOds = 55;
		spawner.SmashOds = 70;
		spawner.ShieldOds = 85;
		spawner.HogOds = 90;
		// index % 5 picks the hazard in turn: 0 Tnt, 1 Stone, 2 GoldStone, 3 Door, 4 Grass;
		// section 7 gives 7 % 5 = 2, a GoldStone with GoldStoneGone.
		GameObject hazard = Make(new[] { "Tnt", "Stone", "GoldStone", "Door", "Grass" }[index % 5], section, 0, -15);
		hazard.AddComponent<Collider2D>();
		hazard.AddComponent<Animator>();
		if (index % 5 == 0)
			hazard.AddComponent<Tnt>();
		if (index % 5 == 1)
			hazard.AddComponent<StoneGone>();
		if (index % 5 == 2)
			hazard.AddComponent<GoldStoneGone>();
		if (index % 5 == 3)
			hazard.AddComponent<DoorManager>();
		// Grass gets no script of its own: it is tagged Grass, and Trigger turns the collider
		// added above into a trigger rather than adding a second one.
		if (index % 5 == 4)
		{
			hazard.tag = "Grass";
			Trigger(hazard);
		}
		// The section, its children included, leaves the scene as a prefab, so the level starts
		// with none of the forty sections present.
		return Engine.Prefab(section);
	}

	static void Options()
	{
		MenuScreen(MainCamera());
		Button<MainMenuLink>("Back");
		Button<ToggleMusic>("MUSIC").gameObject.AddComponent<Text>();
		Button<ToggleSound>("SOUNDS").gameObject.AddComponent<Text>();
	}

	static void Upgrades()
	{
		GameObject camera = MainCamera();
		MenuScreen(camera);
		Button<MainMenuLink>("Back");
		Button<IAPLink>("Shop");
		Upgrade<Upgrade_freeze>("Freeze");
		Upgrade<Upgrade_shield>("Shield");
		Upgrade<Upgrade_smash>("Smash");
		Upgrade<Upgrade_hog>("Hog");
		camera.AddComponent<UpgradesManager>().Popup = Popup("NotEnoughCoins");
	}

	static void Upgrade<T>(string power) where T : MonoBehaviour, new()
	{
		Make(power + "Bar").AddComponent<SpriteRenderer>();
		// For Freeze this makes FreezeBar, a button named Upgrade_freeze carrying Upgrade_freeze,
		// and that button's child label Freeze_price.
		Label(power + "_price", Button<T>("Upgrade_" + power.ToLowerInvariant()).gameObject);
	}

	/// <summary>Forty rows named by number, each with its Ach/Status, panned between Begin and End.</summary>
	static void Achievements()
	{
		GameObject camera = MainCamera();
		MenuScreen(camera);
		Button<MainMenuLink>("Back");
		Label("AchPercentage").AddComponent<GetAchievementsPerc>();
		Pan pan = camera.AddComponent<Pan>();
		pan.End = Make("End", null, 0, 3);
		pan.Begin = Make("Begin", null, 0, -122);
		// Row n sits at y = 3 - 3n: row 1 at 0 and row 40 at -117, all between End at 3 and Begin
		// at -122.
		for (int number = 1; number <= 40; number++)
		{
			GameObject row = Make(number.ToString(), null, 0, 3 - 3 * number);
			row.AddComponent<CheckForAch>();
			// Each row, named by its number, has a child Ach whose child Status starts with the
			// text Not achieved.
			Label("Status", Make("Ach", row), "Not achieved");
		}
	}

	static void InAppPurchases()
	{
		MenuScreen(MainCamera());
		Button<IAPExitLink>("Back");
		// One button per key of IAPManager.amountToSKU, in the dictionary's order: a key of n
		// gives an object named Buy n whose qty is n.
		foreach (int qty in IAPManager.amountToSKU.Keys)
			Button<OnPurchaseButtonPressed>("Buy " + qty).qty = qty;
	}

	static GameObject MainCamera()
	{
		GameObject camera = Make("Main Camera");
		// The MainCamera tag is what Camera.main looks for through Engine.MainCamera; the camera
		// sits at z = -10.
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<SoundCheck>();
		return camera;
	}

	/// <summary>The menu screens' header with the coins, pinned to the top-left corner, and the options link to the top-right.</summary>
	static GameObject MenuScreen(GameObject camera)
	{
		camera.AddComponent<FixedWidth>();
		camera.AddComponent<MainMenuManager>();
		GameObject header = Make("Header");
		Label("CoinsDisplay", header);
		Button<OptionsLink>("Options");
		return header;
	}

	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		var go = new GameObject(name);
		// A null parent leaves the object at the root; the position given is local, so for a root
		// object it is also the world position.
		go.transform.parent = parent?.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	static GameObject Label(string name, GameObject parent = null, string text = "")
	{
		GameObject go = Make(name, parent);
		go.AddComponent<Text>().text = text;
		return go;
	}

	static T Button<T>(string name, GameObject parent = null) where T : MonoBehaviour, new()
	{
		GameObject go = Make(name, parent);
		go.AddComponent<Collider2D>();
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<ButtonEffect>();
		// The script is added last, after the collider, sprite and ButtonEffect, and it is
		// returned so callers can set its fields in one line.
		return go.AddComponent<T>();
	}

	static GameObject Popup(string name)
	{
		GameObject popup = Make(name);
		// The Dismiss button is pointed back at its own popup, and the popup is deactivated, so
		// its scripts are not woken when the level's build ends.
		Button<PopupDismiss>("Dismiss", popup).Popup = popup;
		popup.SetActive(false);
		return popup;
	}

	/// <summary>
	/// Reuses the object's Collider2D when it has one and adds one otherwise, so a Grass hazard
	/// keeps a single collider.
	/// </summary>
	static GameObject Trigger(GameObject go)
	{
		(go.GetComponent<Collider2D>() ?? go.AddComponent<Collider2D>()).isTrigger = true;
		return go;
	}

	static GameObject Pickup<T>(string name) where T : MonoBehaviour, new()
	{
		// Each pickup is an object with a trigger collider and its script, removed from the scene
		// as a prefab for spawners to clone.
		GameObject pickup = Trigger(Make(name));
		pickup.AddComponent<T>();
		return Engine.Prefab(pickup);
	}
}
