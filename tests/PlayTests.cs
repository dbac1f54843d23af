/*
 * Drives the Play level through the GameTest helpers and checks what the player would see and what
 * gets saved. Open and Load enter a scene. Run sends scripted touches, taps, keys and waits.
 * Host.Wait and Host.Frame advance game time. Each fact first seeds PlayerPrefs or spawns sections
 * and pickups where it needs them, then steps the game. It then reads positions, UI texts,
 * PlayerPrefs, audio sources and component fields. Several facts depend on global state the game
 * changes, such as Physics2D.gravity, Time.timeScale and the loaded level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A game in the Play level: falling, steering, pickups, pause, game over and what follows it.</summary>
public class PlayTests : GameTest
{
	[Fact]
	public void Falling_RecyclesSectionsMovesTheMarkersAndCountsTime()
	{
		Open("Play");
		GameManager game = Get<GameManager>("Start");
		// The level opens with two sections, so the counter starts at 2 and added counts the
		// sections appended while falling.
		Assert.Equal(2, game.PuzzleCounter);
		Host.Wait(6);
		int added = game.PuzzleCounter - 2;
		Assert.True(added > 2);
		// Each added section moves the markers down 20 units. With added = 3, Start sits at -60,
		// FirstWall at -59 and End at -120.
		Assert.Equal(-20f * added, At("Start").y);
		Assert.Equal(At("Start").y + 1, At("FirstWall").y);
		Assert.Equal(-60f - 20 * added, At("End").y);
		// The count stays at two however many sections were added, so older sections must
		// disappear as new ones arrive.
		Assert.Equal(2, Engine.Objects.Count(go => go.name.StartsWith("Section ")));
		Assert.True(game.TotalTimePlayed > 0);
		// The display is the whole-second counter followed by " s".
		Assert.Equal(game.TotalTimePlayed + " s", Text("TimeDisplay"));
	}

	[Fact]
	public void Sections_ComeFromTheBandOfTheirCountNeverTwiceInARowAndRedden40On()
	{
		Open("Play");
		GameManager game = Get<GameManager>("Start");
		// The first section's background starts untinted white.
		Color first = game.puzzleInstance.transform.Find("Static/1. Background").GetComponent<SpriteRenderer>().color;
		Assert.Equal((1f, 1f, 1f), (first.r, first.g, first.b));
		// Each tuple is a counter and the exact lowest and highest index that 300 draws must
		// reach. Counters up to 8 give 0..14, 9 to 16 give 0..24, and 17 onward give 15..39.
		foreach ((int counter, int low, int high) in new[] { (8, 0, 14), (9, 0, 24), (16, 0, 24), (17, 15, 39), (40, 15, 39), (41, 15, 39) })
		{
			game.PuzzleCounter = counter;
			int[] draws = Enumerable.Range(0, 300).Select(_ => { game.GetRandNumPuzzle(); return game.RandNumPuzzle; }).ToArray();
			Assert.Equal((low, high), (draws.Min(), draws.Max()));
		}
		for (int add = 0; add < 20; add++)
		{
			// The previous index is read before AddPuzzle, so the new draw can be compared with it
			// and must never repeat it.
			int last = game.LastNumPuzzle;
			game.AddPuzzle();
			Assert.NotEqual(last, game.RandNumPuzzle);
		}
		// One frame after the additions, with the counter set past 40, the newest background is
		// tinted to (1, 0.34, 0.34).
		Host.Frame();
		Color tint = game.puzzleInstance.transform.Find("Static/1. Background").GetComponent<SpriteRenderer>().color;
		Assert.Equal((1f, 0.34f, 0.34f), (tint.r, tint.g, tint.b));
	}

	[Fact]
	public void Time_CountsOnlyBelowMinus18AndNotWhileFrozen()
	{
		Open("Play");
		GameManager game = Get<GameManager>("Start");
		// After 1.2 s the player has not yet fallen below -18, so no time has been counted.
		Host.Wait(1.2f);
		Assert.True(At("Player").y > -18);
		Assert.Equal(0, game.TotalTimePlayed);
		Host.Wait(2);
		int counted = game.TotalTimePlayed;
		Assert.True(counted > 0);
		// The achievement manager keeps the same seconds count as GameManager.
		Assert.Equal(counted, Get<Ach_manager>("Start").CurrentTime);
		// While frozen, three more seconds pass without adding to the counter.
		Get<SuperpowerManager>("Player").SetFreeze();
		Host.Wait(3);
		Assert.Equal(counted, game.TotalTimePlayed);
	}

	[Fact]
	public void Wall_ShowsTheGapOnTheEscapeBarAndKeepsWithin87()
	{
		Open("Play");
		Transform wall = Find("WallOfDeath").transform;
		// With the wall 47 above the player, the bar's local x should be (47 - 7) / 10 - 9 = -5,
		// recomputed from the real gap after the frame.
		wall.position = new Vector3(0, At("Player").y + 47, 0);
		Host.Frame();
		float gap = wall.position.y - At("Player").y;
		Assert.Equal((gap - 7) / 10 - 9, Find("EscapeBar").transform.localPosition.x, 4);
		Assert.Equal(1, Get<SpriteRenderer>("EscapeBar").color.a);
		// A wall placed 200 above is pulled back to exactly 87 above the player.
		wall.position = new Vector3(0, At("Player").y + 200, 0);
		Host.Frame();
		Assert.Equal(At("Player").y + 87, wall.position.y);
		// With a gap of only 3, the bar's alpha drops to 0.
		wall.position = new Vector3(0, At("Player").y + 3, 0);
		Host.Frame();
		Assert.Equal(0, Get<SpriteRenderer>("EscapeBar").color.a);
	}

	[Fact]
	public void Steering_TiltsGravityWhileDraggingAndPushesOnAQuickSwipe()
	{
		Open("Play");
		// Dragging at screen x 100 tilts gravity to (-10, -10), and at x 600 to (10, -10).
		// Releasing restores (0, -10).
		Run("drag TouchDetector 100 640");
		Assert.Equal((-10f, -10f), (Physics2D.gravity.x, Physics2D.gravity.y));
		Run("drag TouchDetector 600 640");
		Assert.Equal((10f, -10f), (Physics2D.gravity.x, Physics2D.gravity.y));
		Run("up TouchDetector 600 640");
		Assert.Equal((0f, -10f), (Physics2D.gravity.x, Physics2D.gravity.y));
		// Ending a slow drag does not count as a swipe, so no swipe sound plays.
		Assert.False(Get<AudioSource>("SwypeSound").isPlaying);
		float speed = Get<Rigidbody2D>("Player").velocity.x;
		// A quick press at x 600 released at x 100 is a leftward swipe. It must cut the x velocity
		// by more than 50 and play the sound.
		Run("down TouchDetector 600 640", "up TouchDetector 100 640");
		Assert.True(Get<Rigidbody2D>("Player").velocity.x < speed - 50);
		Assert.True(Get<AudioSource>("SwypeSound").isPlaying);
	}

	[Fact]
	public void Grass_SlowsAndBlocksSwipesUnlessShielded()
	{
		Open("Play");
		// Section 4 holds the grass that the touch below hits.
		Section(4);
		Run("touch Player Grass");
		// Grass raises the player's drag to 3 and blocks the swipe that follows.
		Assert.Equal(3, Get<Rigidbody2D>("Player").drag);
		Run("down TouchDetector 600 640", "up TouchDetector 100 640");
		Assert.False(Get<AudioSource>("SwypeSound").isPlaying);
		Spawn(Get<Spawner>("Spawner").shield);
		// With the shield taken first, the same grass leaves drag at 0 and swiping allowed.
		Run("touch Player Shield", "touch Player Grass");
		Assert.Equal(0, Get<Rigidbody2D>("Player").drag);
		Assert.Equal(1, Get<ControlManager>("TouchDetector").CanISwype);
	}

	[Fact]
	public void Pickups_PayCoinsAndStartPowersWithTheirBanners()
	{
		Open("Play");
		PlayerPrefs.SetInt("Ach_35", 1);
		GameObject coin = Find("Coin");
		int coins = Coins;
		Run("touch Player Coin");
		Assert.Equal(coins + 1, Coins);
		Assert.Equal((coins + 1).ToString(), Text("CoinsDisplay2"));
		Assert.Equal(1, Get<Ach_manager>("Start").CurrentCoins);
		// Unity's == reports a destroyed object as null, so the coin was consumed by the touch.
		Assert.True(coin == null);
		Spawn(Get<Spawner>("Spawner").freeze);
		Run("touch Player Freeze");
		Assert.Equal(1, Get<SuperpowerManager>("Player").FreezeActive);
		Assert.Equal("FREEZE", Text("Title"));
		Assert.Equal("TIME IS STOPPED!", Text("Subtitle"));
		Assert.Equal(1, Get<Ach_manager>("Start").CurrentSuperpowers);
	}

	[Fact]
	public void Powers_AreExclusiveLastTheirSavedTimeAndShieldRetagsThePlayer()
	{
		Open("Play");
		// The saved Shield value of 6 sets the duration: still shielded at 5.8 s after the pickup
		// and plain Player at 6.1 s.
		PlayerPrefs.SetInt("Shield", 6);
		PlayerPrefs.SetInt("Ach_33", 1);
		SuperpowerManager powers = Get<SuperpowerManager>("Player");
		Spawner spawner = Get<Spawner>("Spawner");
		Spawn(spawner.smash);
		Spawn(spawner.shield);
		// Taking the shield after smash leaves only the shield active.
		Run("touch Player Smash", "touch Player Shield");
		Assert.Equal((0, 0, 1), (powers.SmashActive, powers.FreezeActive, powers.ShieldActive));
		Assert.Equal("PlayerShield", Find("Player").tag);
		Die();
		Assert.Equal(1, Get<PlayerGone>("Player").ad);
		Host.Wait(5.8f);
		Assert.Equal("PlayerShield", Find("Player").tag);
		Host.Wait(0.3f);
		Assert.Equal("Player", Find("Player").tag);
		// The hog pickup also turns freeze on, and both end within 4.1 s.
		Spawn(spawner.hog);
		Run("touch Player Hog");
		Assert.Equal(1, powers.FreezeActive);
		Assert.Equal("HAND OF GOD", Text("Title"));
		Host.Wait(4.1f);
		Assert.Equal((0, 0), (powers.HogActive, powers.FreezeActive));
	}

	[Fact]
	public void Door_ClosesAfterItsOpeningButFreezeHoldsItOpen()
	{
		Open("Play");
		Animator door = Section(3).transform.Find("Door").GetComponent<Animator>();
		// Subtracting Time.time waits until absolute time 8.5, by which point the door has closed.
		Host.Wait(8.5f - Time.time);
		Assert.False(door.GetBool("OpenDoor"));
		// One second of freeze sets OpenDoor back to true.
		Get<SuperpowerManager>("Player").SetFreeze();
		Host.Wait(1);
		Assert.True(door.GetBool("OpenDoor"));
	}

	[Fact]
	public void Smasher_FromASwipeBreaksStonesAndGoldPaysTwenty()
	{
		Open("Play");
		Section(2);
		Spawn(Get<Spawner>("Spawner").smash);
		Run("touch Player Smash");
		int coins = Coins;
		// With smash active, an upward swipe from screen y 900 to y 300 creates the Smasher.
		Run("down TouchDetector 360 900", "up TouchDetector 360 300");
		GameObject smasher = Find("Smasher"), stone = Find("GoldStone");
		Assert.NotNull(smasher);
		// Hitting a gold stone pays 20, and within 0.1 s both the stone and the smasher are
		// destroyed.
		Run("touch Smasher GoldStone", "wait 0.1");
		Assert.Equal(coins + 20, Coins);
		Assert.True(stone == null && smasher == null);
	}

	[Fact]
	public void Tnt_CatchesOnlyAnUnshieldedPlayer()
	{
		Open("Play");
		// A saved Shield value of 1 gives a shield that has run out by the 1.1 s wait below.
		PlayerPrefs.SetInt("Shield", 1);
		Section(0);
		PlayerGone gone = Get<PlayerGone>("Player");
		GameObject tnt = Find("Tnt");
		Spawn(Get<Spawner>("Spawner").shield);
		Run("touch Player Shield", "touch Player Tnt");
		// While shielded, touching the TNT leaves ad at 0. The unshielded touch afterward sets it
		// to 1.
		Assert.Equal(0, gone.ad);
		Host.Wait(1.1f);
		Run("touch Player Tnt");
		Assert.Equal(1, gone.ad);
		Assert.True(tnt.GetComponent<Collider2D>().isTrigger);
		Assert.True(Get<AudioSource>("ExplosionSound").isPlaying);
		Host.Wait(0.5f);
		// The TNT becomes a trigger, plays the explosion and is destroyed within 0.5 s.
		Assert.True(tnt == null);
	}

	[Fact]
	public void Distance_ShowsTheDeepestMetersAndUnlocksDepthAchievements()
	{
		Open("Play");
		Host.Wait(5);
		MenuManager menu = Get<MenuManager>("Header");
		// Meters are minus twice the height, rounded. For y = -60.3 that is -Round(-120.6) = 121.
		Assert.Equal(-Mathf.Round(At("Player").y * 2), menu.MaxMeters);
		Assert.True(menu.MaxMeters > 100);
		Assert.Equal(menu.MaxMeters + " m", Text("MetersDisplay"));
		Assert.Equal(menu.MaxMeters + " m", Text("MetersDisplay2"));
		Assert.Equal((int)menu.MaxMeters, Get<Ach_manager>("Start").CurrentMeters);
		// More than 100 meters in five seconds must have created the Ach_9 key.
		Assert.True(PlayerPrefs.HasKey("Ach_9"));
	}

	[Fact]
	public void Meters_NeverDropWhenClimbingAndEscapeTogglesThePause()
	{
		Open("Play");
		Host.Wait(2);
		MenuManager menu = Get<MenuManager>("Header");
		float deepest = menu.MaxMeters;
		// Moving the player back up to 0 must not lower the deepest value reached.
		Find("Player").transform.position = new Vector3(0, 0, 0);
		Host.Frame();
		Assert.Equal(deepest, menu.MaxMeters);
		// Escape pauses by setting timeScale to 0 and moving the header to x 25. A second press
		// reverses both.
		Run("key escape");
		Assert.Equal((0f, 25f), (Time.timeScale, At("Header").x));
		Run("key escape");
		Assert.Equal((1f, 0f), (Time.timeScale, At("Header").x));
	}

	[Fact]
	public void Achievements_UnlockStrictlyPastTheThresholdWithOneBannerPerKey()
	{
		Open("Play");
		Ach_manager achievements = Get<Ach_manager>("Start");
		// A value of exactly 300 does not unlock Ach_27; only 301 does.
		achievements.CurrentCoins = 300;
		Host.Frame();
		Assert.False(PlayerPrefs.HasKey("Ach_27"));
		achievements.CurrentCoins = 301;
		Host.Frame();
		Assert.True(PlayerPrefs.HasKey("Ach_27"));
		Assert.Equal("Collector", Text("Title"));
		// With Ach_28 already set, reaching 601 shows no new banner, so the title still reads
		// Collector.
		PlayerPrefs.SetInt("Ach_28", 1);
		achievements.CurrentCoins = 601;
		Host.Frame();
		Assert.Equal("Collector", Text("Title"));
	}

	[Fact]
	public void FullscreenAd_IsRefreshedTheGameBeforeAndShownEveryFifthGameAfterFifteen()
	{
		Open("Menu");
		// Interstitial loads are counted before the games so only the loads these games cause are
		// compared.
		int loads = Printed("HandleInterstitialLoaded event received.");
		PlayerPrefs.SetInt("GamesPlayed", 14);
		Load("Play");
		// Each Play load raises GamesPlayed by one, so the load after setting 18 counts game 19,
		// and the next one counts 20.
		PlayerPrefs.SetInt("GamesPlayed", 18);
		Load("Play");
		Assert.Equal(0, Printed("[ads] fullscreen ad shown"));
		// Across games 15 and 19, exactly one interstitial is loaded and none is shown.
		Assert.Equal(loads + 1, Printed("HandleInterstitialLoaded event received."));
		Load("Play");
		Assert.Equal(20, PlayerPrefs.GetInt("GamesPlayed"));
		// Game 20 shows the ad once.
		Assert.Equal(1, Printed("[ads] fullscreen ad shown"));
	}

	[Fact]
	public void Pause_FreezesTimeAndShowsTheMenuUntilResumed()
	{
		Open("Play");
		// Tapping the header pauses: time stops, the header moves to x 25, the pause panel centers
		// on the camera and the music stops.
		Run("tap Header");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(25, At("Header").x);
		Vector3 view = Camera.main.transform.position;
		Assert.Equal((view.x, view.y), (At("Pause").x, At("Pause").y));
		Assert.False(Get<AudioSource>("GameMusic").isPlaying);
		Assert.True(Get<AudioSource>("PauseSound").isPlaying);
		float height = At("Player").y;
		Host.Wait(1);
		Assert.Equal(height, At("Player").y);
		Run("tap Resume");
		Assert.Equal(1, Time.timeScale);
		// Resume parks the pause panel back at (40, -10) and restarts the music.
		Assert.Equal((40f, -10f), (At("Pause").x, At("Pause").y));
		Assert.True(Get<AudioSource>("GameMusic").isPlaying);
	}

	[Fact]
	public void GameOver_ShowsThePopupSavesTheRecordAndTheStats()
	{
		Open("Play");
		// These saved values are what yield the "8% Upgraded" and "10% Achievements completed"
		// stats checked below.
		PlayerPrefs.SetInt("Freeze", 6);
		foreach (int number in new[] { 30, 31, 32, 33 })
			PlayerPrefs.SetInt("Ach_" + number, 1);
		Host.Wait(2);
		int meters = (int)Get<MenuManager>("Header").MaxMeters;
		Die();
		Vector3 view = Camera.main.transform.position;
		Assert.Equal((view.x, view.y), (At("POPUP WINDOW").x, At("POPUP WINDOW").y));
		Assert.Equal(25, At("Header").x);
		Assert.Equal("This is your new record!!", Text("RecordMeters"));
		Assert.Equal(meters, PlayerPrefs.GetInt("RecordMeters"));
		Assert.Equal("8% Upgraded\n10% Achievements completed", Text("Player_stats"));
		Assert.True(Get<AudioSource>("GameOverSound").isPlaying);
		Assert.False(Get<AudioSource>("GameMusic").isPlaying);
		// After death the player is held in place at x 100.
		Vector3 held = At("Player");
		Host.Wait(1);
		Assert.Equal(held, At("Player"));
		Assert.Equal(100, held.x);
		Run("tap Home", "wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal("Record: " + meters + " m", Text("MetersDisplay"));
	}

	[Fact]
	public void Record_IsSavedOnlyWhenStrictlyHigher()
	{
		Open("Play");
		Host.Wait(2);
		int meters = (int)Get<MenuManager>("Header").MaxMeters;
		// A saved record equal to this run's meters is not beaten, so the old-record message shows
		// and the value is unchanged.
		PlayerPrefs.SetInt("RecordMeters", meters);
		Die();
		Assert.Equal("Your record is " + meters + " m.", Text("RecordMeters"));
		Assert.Equal(meters, PlayerPrefs.GetInt("RecordMeters"));
	}

	[Fact]
	public void Revival_ChargesAndPlaysOnWithTheWallFarAbove()
	{
		Open("Play");
		PlayerPrefs.SetInt("Coins", 3000);
		Host.Wait(2);
		Die();
		float height = At("Player").y;
		// Reviving costs all 3000 coins and puts the player at x 0 at the same height. The wall is
		// set 87 above, and the popup and header return to 25 and 0.
		Run("tap Revive");
		Assert.Equal(0, Coins);
		Assert.Equal("0", Text("CoinsDisplay2"));
		Assert.Equal(0, Get<PlayerGone>("Player").ad);
		Assert.Equal((0f, height), (At("Player").x, At("Player").y));
		Assert.Equal(height + 87, At("WallOfDeath").y);
		Assert.Equal((25f, 0f), (At("POPUP WINDOW").x, At("Header").x));
		Assert.True(Get<AudioSource>("GameMusic").isPlaying);
		// The video then still pays 50.
		Run("tap Video");
		Assert.Equal(50, Coins);
	}

	[Fact]
	public void Revivals_NeedTheirFullPriceAndHandOfGodGrantsTheHog()
	{
		Open("Play");
		PlayerPrefs.SetInt("Coins", 2999);
		PlayerPrefs.SetInt("Ach_33", 1);
		Die();
		// 2999 coins is one short of the revive price, so the NotEnoughCoins popup appears.
		Run("tap Revive");
		Assert.NotNull(Find("NotEnoughCoins"));
		PlayerPrefs.SetInt("Coins", 4999);
		// Hand of God needs 5000 coins. At 4999 nothing changes and ad stays 1. At 5000 it spends
		// everything and activates the hog.
		Run("tap Dismiss", "tap HandOfGod");
		Assert.NotNull(Find("NotEnoughCoins"));
		Assert.Equal((4999, 1), (Coins, Get<PlayerGone>("Player").ad));
		PlayerPrefs.SetInt("Coins", 5000);
		Run("tap Dismiss", "tap HandOfGod");
		Assert.Equal((0, 0, 1), (Coins, Get<PlayerGone>("Player").ad, Get<SuperpowerManager>("Player").HogActive));
		Assert.Equal("HAND OF GOD", Text("Title"));
	}

	[Fact]
	public void Bonus_IsATenthOfTheCoinsAfterTenSecondsAndTheFirstShareGivesThemAll()
	{
		Open("Play");
		PlayerPrefs.SetInt("Coins", 0);
		Get<Ach_manager>("Start").CurrentCoins = 357;
		GameManager game = Get<GameManager>("Start");
		// The bonus is a tenth of the coins collected, paid only from 10 s on. At 9 s it is 0 and
		// the box moves to x 20. At 10 s, 357 / 10 truncates to 35.
		game.TotalTimePlayed = 9;
		Die();
		Run("tap Get_up_1");
		Assert.Equal("Your bonus is: 0 coins", Text("desc_1"));
		Assert.Equal(20, Find("SubBox_1").transform.localPosition.x);
		game.TotalTimePlayed = 10;
		Run("tap Get_up_1");
		Assert.Equal("Your bonus is: 35 coins", Text("desc_1"));
		Assert.Equal(35, Coins);
		// Only the first of two shares pays the collected 357 coins.
		Run("tap Share", "tap Share");
		Assert.Equal(35 + 357, Coins);
		// The shared recording carries the run's meters as metadata.
		Assert.Equal((int)Get<MenuManager>("Header").MaxMeters, (int)Everyplay.Metadata["meters"]);
	}

	[Fact]
	public void LuckyTicket_CostsFiveHundredAndPaysByItsPrizeBands()
	{
		Open("Play");
		Die();
		LuckyTicket ticket = Get<LuckyTicket>("Lucky");
		// Each pair checks a band edge. Draws 0..665 pay 50, 666..849 pay 1000, 850..959 pay 2000,
		// 960..984 pay 5000, 985..989 pay 10000, 990..995 pay 20000, 996..999 pay 50000 and 1000
		// pays 1000000.
		foreach ((int draw, int prize) in new[] { (0, 50), (665, 50), (666, 1000), (849, 1000), (850, 2000), (959, 2000), (960, 5000), (984, 5000),
			(985, 10000), (989, 10000), (990, 20000), (995, 20000), (996, 50000), (999, 50000), (1000, 1000000) })
		{
			UnityEngine.Random.InitState(SeedDrawing(draw));
			ticket.GetLuckyNumber();
			Assert.Equal(prize, ticket.LuckyNumber);
		}
		PlayerPrefs.SetInt("Coins", 500);
		UnityEngine.Random.InitState(SeedDrawing(1000));
		Run("tap Lucky");
		Assert.Equal(1000000, Coins);
		Assert.Equal("Congratulations! You are a millionaire!", Text("desc_2"));
		// With 520 coins, the 500 price leaves 20, plus whatever the unseeded draw pays.
		PlayerPrefs.SetInt("Coins", 520);
		Run("tap Lucky");
		Assert.Equal(20 + ticket.LuckyNumber, Coins);
		Assert.Equal("Congratulations! Your lucky bonus is: " + ticket.LuckyNumber + " coins", Text("desc_2"));
		// At 499 coins the ticket is refused with the popup and the coins are untouched.
		PlayerPrefs.SetInt("Coins", 499);
		Run("tap Lucky");
		Assert.NotNull(Find("NotEnoughCoins"));
		Assert.Equal(499, Coins);
	}

	/// <summary>A seed whose first draw from 0 to 1000 is the one wanted.</summary>
	static int SeedDrawing(int draw)
	{
		// Searches seeds upward from 0. The draw must lie in 0..1000, the range Next(0, 1001)
		// returns, or the search never ends.
		int seed = 0;
		while (new System.Random(seed).Next(0, 1001) != draw)
			seed++;
		return seed;
	}

	[Fact]
	public void Video_PaysFiftyOnceInALaterGame()
	{
		Open("Play");
		// Restarting first puts the video in a later game than the level's first.
		Run("tap Restart");
		PlayerPrefs.SetInt("Coins", 0);
		Die();
		Run("tap Video");
		Assert.Equal(50, Coins);
		Assert.Equal("50", Text("CoinsDisplay"));
	}

	[Fact]
	public void NotEnoughCoins_LeadsToTheCoinShopPopupAndTheShop()
	{
		Open("Play");
		Die();
		// The default coins cannot pay for revival. GetCoins swaps the NotEnoughCoins popup for
		// one showing the same coin count as the main display.
		Run("tap Revive", "tap GetCoins");
		Assert.Null(Find("NotEnoughCoins"));
		Assert.Equal(Text("CoinsDisplay"), Text("PopupCoins"));
		Run("tap Close");
		Assert.Null(Find("InAppPopup"));
		// Shop loads the InAppPurchases level, and Back returns to Play.
		Run("tap Revive", "tap GetCoins", "tap Shop");
		Assert.Equal("InAppPurchases", Application.loadedLevelName);
		Run("tap Back");
		Assert.Equal("Play", Application.loadedLevelName);
	}

	[Fact]
	public void RecordingAndBanner_FollowTheGame()
	{
		Open("Menu");
		Run("tap Upgrades");
		// Leaving the menu for upgrades logs one recording stop.
		Assert.Equal(1, Printed("[recording] stopped"));
		Load("Play");
		// Play starts recording with no banner. Pausing pauses the recording and shows the banner,
		// and resuming undoes both.
		Assert.True(Everyplay.Recording);
		Assert.False(Banner().IsShowing);
		Run("tap Header");
		Assert.True(Everyplay.Paused && Banner().IsShowing);
		Run("tap Resume");
		Assert.False(Everyplay.Paused || Banner().IsShowing);
		Assert.True(Everyplay.Recording);
		Die();
		// Half a second after death the recording stops and logs a second stop. Sharing then logs
		// the meters metadata once.
		Host.Wait(0.5f);
		Assert.False(Everyplay.Recording);
		Assert.Equal(2, Printed("[recording] stopped"));
		Run("tap Share");
		Assert.Equal(1, Printed("[recording] sharing, with [meters, "));
	}
}
