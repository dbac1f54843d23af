/*
 * Drives the game through Host commands ("tap", "wait", "key", "down", "drag", "up") and checks
 * the level loaded, the saved keys, the shown texts, object positions and the printed lines. Keys
 * are set before Open, and GameTest's constructor resets the engine and the scripts' statics
 * first, so those keys act as a saved game that the launch finds. Tests that set
 * Everyplay.Supported do so before Open, so the launch sees the value.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>The launch and the screens around a game: menu, options, characters, upgrades, achievements, shop, leaderboard.</summary>
public class MenuTests : GameTest
{
	[Fact]
	public void Launch_SetsDefaultsKeepsTheServicesAndOpensTheMenuAfterTheSplash()
	{
		// The two waits bracket the splash's end: the menu opens between 2.4 and 2.6 seconds after
		// the start.
		Host.Start();
		Host.Wait(2.4f);
		Assert.Equal("Splash", Application.loadedLevelName);
		Host.Wait(0.2f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(60, Application.targetFrameRate);
		// On a first launch each power is saved at level 4, the achievement total at 40 and the
		// first character as selected and owned.
		foreach (string power in new[] { "Smash", "Freeze", "Shield", "Hog" })
			Assert.Equal(4, PlayerPrefs.GetInt(power));
		Assert.Equal(40, PlayerPrefs.GetInt("MaxAch"));
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerState"));
		Assert.True(PlayerPrefs.HasKey("State1"));
		Assert.False(PlayerPrefs.HasKey("NoRecord"));
		// These objects are found after the load from Splash to Menu, which destroys every object
		// that is not kept.
		foreach (string kept in new[] { "Ads", "Everyplay", "IAPManager", "SmartIAPListener", "ButtonClick", "GameMusic" })
			Assert.NotNull(Find(kept));
		Assert.False(Banner().IsShowing);
		// Printed counts every occurrence in all output so far, so 1 means the launch was tracked
		// exactly once.
		Assert.Equal(1, Printed("[tracking] launch of YOUR_APP_ID"));
	}

	[Fact]
	public void RecordingUnsupported_SavesNoRecordAndHidesTheShareButton()
	{
		Everyplay.Supported = false;
		Open("Play");
		Assert.True(PlayerPrefs.HasKey("NoRecord"));
		// GameObject.Find sees active objects only, so the Share button is either gone or
		// inactive.
		Assert.Null(Find("Share"));
	}

	[Fact]
	public void Menu_ShowsCoinsAndRecordPinsTheCornersAndStartsTheMusic()
	{
		PlayerPrefs.SetInt("Coins", 1234);
		PlayerPrefs.SetInt("RecordMeters", 77);
		Open("Menu");
		Assert.Equal("1234", Text("CoinsDisplay"));
		Assert.Equal("Record: 77 m", Text("MetersDisplay"));
		// The header sits on the screen's top-left corner in world units, and Options sits 0.57
		// left of and 0.63 below the top-right corner.
		Vector3 topLeft = Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 0));
		Vector3 topRight = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
		Assert.Equal((topLeft.x, topLeft.y, 0f), (At("Header").x, At("Header").y, At("Header").z));
		Assert.Equal((topRight.x - 0.57f, topRight.y - 0.63f, 0f), (At("Options").x, At("Options").y, At("Options").z));
		Assert.Equal(At("Header"), At("Header 1"));
		Assert.True(Get<AudioSource>("GameIntro").isPlaying);
		Assert.False(Get<AudioSource>("GameMusic").isPlaying);
		// The intro plays first; the music has started within two seconds of the menu opening.
		Host.Wait(2);
		Assert.True(Get<AudioSource>("GameMusic").isPlaying);
	}

	[Fact]
	public void Menu_ShowsAnInterstitialOnEveryThirdLoadAndQuitsOnEscape()
	{
		Open("Menu");
		// With the load done by Open, the menu loads four times here, and exactly two
		// interstitials must be shown.
		for (int load = 2; load <= 4; load++)
			Load("Menu");
		Assert.Equal(2, Printed("[ads] interstitial shown at Default"));
		Run("key escape");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void Links_MoveBetweenScreensAndBack()
	{
		Open("Menu");
		// Each pair is the button tapped and the level expected after it: Back from the shop
		// returns to Upgrades when the shop was reached from there, and to Menu when reached from
		// the menu.
		foreach ((string tap, string level) in new[] { ("Options", "Options"), ("Back", "Menu"), ("Upgrades", "Upgrades"), ("Shop", "InAppPurchases"),
			("Back", "Upgrades"), ("Back", "Menu"), ("Achievements", "Achievements"), ("Back", "Menu"), ("Shop", "InAppPurchases"), ("Back", "Menu") })
		{
			Run("tap " + tap);
			Assert.Equal(level, Application.loadedLevelName);
		}
		// Tapping Play starts the fade and pushes the player upward, but Play loads only after the
		// one-second wait.
		float fall = Get<Rigidbody2D>("Player").velocity.y;
		Run("tap Play");
		Assert.True(Get<Animator>("black").GetBool("Fade"));
		Assert.True(Get<Rigidbody2D>("Player").velocity.y > fall);
		Assert.Equal("Menu", Application.loadedLevelName);
		Run("wait 1");
		Assert.Equal("Play", Application.loadedLevelName);
		GameObject firstGame = Find("Start");
		Run("tap Restart");
		Assert.Equal("Play", Application.loadedLevelName);
		// The restart destroyed the first game's Start object, so the kept reference compares
		// equal to null through the overloaded operator.
		Assert.True(firstGame == null);
		Assert.NotNull(Find("Start"));
	}

	[Fact]
	public void OutsideLinks_OpenTheirPagesAndTheRecordingFeed()
	{
		Open("Menu");
		Run("tap Facebook", "tap Twitter", "tap Studio", "tap Feed");
		Assert.Equal(1, Printed("Opening page: http://facebook.com/ExampleGamePage"));
		Assert.Equal(1, Printed("Opening page: http://twitter.com/ExampleGamePage"));
		Assert.Equal(1, Printed("Opening page: http://studio.example"));
		Assert.Equal(1, Printed("[recording] opened /feed/game"));
	}

	[Fact]
	public void SoundOptions_MuteAndUnmuteAndSaveTheirKeys()
	{
		// A saved SOUNDS or MUSIC key means muted; tapping again deletes the key.
		Open("Options");
		Assert.Equal("Turn sounds OFF", Text("SOUNDS"));
		Run("tap SOUNDS", "tap MUSIC");
		Assert.Equal("Turn sounds ON", Text("SOUNDS"));
		Assert.Equal("Turn music ON", Text("MUSIC"));
		Assert.True(PlayerPrefs.HasKey("SOUNDS") && PlayerPrefs.HasKey("MUSIC"));
		Assert.True(Get<AudioSource>("SwypeSound").mute && Get<AudioSource>("GameIntro").mute);
		Run("tap SOUNDS");
		Assert.Equal("Turn sounds OFF", Text("SOUNDS"));
		Assert.False(PlayerPrefs.HasKey("SOUNDS"));
		Assert.False(Get<AudioSource>("SwypeSound").mute);
		// Turning sounds back on leaves the music muted, since MUSIC is still saved.
		Assert.True(Get<AudioSource>("GameMusic").mute);
	}

	[Fact]
	public void SavedMute_IsAppliedWhenALevelStarts()
	{
		Open("Menu");
		// The key is set after the menu is open, so only the Options load can apply it; CoinSound
		// stays unmuted as SOUNDS is not saved.
		PlayerPrefs.SetInt("MUSIC", 1);
		Load("Options");
		Assert.True(Get<AudioSource>("GameMusic").mute);
		Assert.False(Get<AudioSource>("CoinSound").mute);
		Assert.Equal("Turn music ON", Text("MUSIC"));
	}

	[Fact]
	public void Characters_AreBoughtThenSelectedAndWornInPlay()
	{
		// 6000 coins less the 5000 price leaves 1000; the first tap on Select buys the character,
		// and only the second makes it the selected one.
		PlayerPrefs.SetInt("Coins", 6000);
		Open("Menu");
		Assert.Equal("Mr. Mustache", Text("Player_name"));
		Run("tap Arrow_R");
		Assert.Equal("Baloon", Text("Player_name"));
		Assert.Equal("5000", Text("Select"));
		Assert.NotNull(Find("PlayerLock"));
		Run("tap Select");
		Assert.Equal(1000, Coins);
		Assert.Equal("1000", Text("CoinsDisplay"));
		Assert.Equal("SELECT", Text("Select"));
		Assert.Null(Find("PlayerLock"));
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerState"));
		Run("tap Select");
		Assert.Equal(2, PlayerPrefs.GetInt("PlayerState"));
		Assert.Equal(100, At("Button_up").y);
		Load("Play");
		Assert.Equal(2, Get<Animator>("Player").GetInteger("PlayerState"));
	}

	[Fact]
	public void Characters_CostTheirPricesAndAskForCoinsWhenShort()
	{
		PlayerPrefs.SetInt("Coins", 20000);
		Open("Menu");
		Assert.Equal(100, At("Arrow_L").y);
		var prices = new string[4];
		// Four taps step through the four characters after the first; at each end of the list the
		// arrow pointing past it sits at y 100.
		for (int next = 0; next < 4; next++)
		{
			Run("tap Arrow_R");
			prices[next] = Text("Select");
		}
		Assert.Equal(new[] { "5000", "15000", "25000", "50000" }, prices);
		Assert.Equal(100, At("Arrow_R").y);
		// The last character costs 50000 against 20000 coins, so nothing is charged and State5 is
		// not saved.
		Run("tap Select");
		Assert.NotNull(Find("NotEnoughCoins"));
		Assert.Equal(20000, Coins);
		Assert.False(PlayerPrefs.HasKey("State5"));
		Run("tap Dismiss");
		Assert.Null(Find("NotEnoughCoins"));
	}

	[Fact]
	public void Upgrade_ChargesItsPriceAndRaisesTheLevelBarAndNextPrice()
	{
		// Freeze starts at the launch default of 4; one upgrade costs 5000, raises it to 6 and
		// sets the next price to 10000.
		PlayerPrefs.SetInt("Coins", 20000);
		Open("Upgrades");
		Assert.Equal("5000", Text("Freeze_price"));
		Assert.Equal(0.58f, Find("FreezeBar").transform.localScale.x);
		Run("tap Upgrade_freeze");
		Assert.Equal(15000, Coins);
		Assert.Equal("15000", Text("CoinsDisplay"));
		Assert.Equal(6, PlayerPrefs.GetInt("Freeze"));
		Assert.Equal(1.16f, Find("FreezeBar").transform.localScale.x);
		Assert.Equal("10000", Text("Freeze_price"));
	}

	[Fact]
	public void Upgrades_StopAtTenAndAskForCoinsWhenShort()
	{
		// Smash at 6 costs 15000 twice: 8, then 10, the top, where the button is removed; 40000
		// less 30000 leaves 10000. Hog at 4 then takes 5000 to reach 6, and its next 10000 is more
		// than the 5000 left.
		PlayerPrefs.SetInt("Coins", 40000);
		PlayerPrefs.SetInt("Smash", 6);
		Open("Upgrades");
		Assert.Equal("15000", Text("Smash_price"));
		Run("tap Upgrade_smash");
		Assert.Equal("15000", Text("Smash_price"));
		Run("tap Upgrade_smash");
		Assert.Equal(10, PlayerPrefs.GetInt("Smash"));
		Assert.Equal(2.30f, Find("SmashBar").transform.localScale.x);
		Assert.Null(Find("Upgrade_smash"));
		Assert.Equal(10000, Coins);
		Run("tap Upgrade_hog", "tap Upgrade_hog");
		Assert.NotNull(Find("NotEnoughCoins"));
		Assert.Equal(6, PlayerPrefs.GetInt("Hog"));
		Assert.Equal(5000, Coins);
	}

	[Fact]
	public void Achievements_ShowWhatIsAchievedWithThePercentageAndPan()
	{
		// Three of the 40 achievements make 7.5 percent, which rounds to the even 8.
		foreach (string key in new[] { "Ach_1", "Ach_7", "Ach_9" })
			PlayerPrefs.SetInt(key, 1);
		Open("Achievements");
		Assert.Equal("Achieved", Find("7").transform.Find("Ach/Status").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal("Not achieved", Find("2").transform.Find("Ach/Status").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal("8%", Text("AchPercentage"));
		// The camera starts inset from y 3; dragging down the screen lowers it, and thirty more
		// strokes stop at the bottom bound of -122 plus the inset.
		float inset = 3.3f / Camera.main.aspect;
		Assert.Equal(3 - inset, Camera.main.transform.position.y, 3);
		Run("down Main Camera 360 400", "drag Main Camera 360 900");
		Assert.True(Camera.main.transform.position.y < 3 - inset - 1);
		for (int stroke = 0; stroke < 30; stroke++)
			Run("up Main Camera 360 900", "down Main Camera 360 400", "drag Main Camera 360 900");
		Assert.Equal(-122 + inset, Camera.main.transform.position.y, 3);
	}

	[Fact]
	public void BuyingCoins_IsUnpaidUntilTheStoreCompletesThePurchase()
	{
		// The tap's purchase fails in the store, so no coins come; each completed SKU then adds
		// the amount mapped to it.
		PlayerPrefs.SetInt("Coins", 100);
		Open("InAppPurchases");
		Run("tap Buy 2000");
		Assert.Equal(100, Coins);
		Assert.Equal(1, Printed("OnPurchaseFailed Fired. sku -> com.templedrop.2000c"));
		int expected = 100;
		foreach ((int amount, string sku) in IAPManager.amountToSKU)
		{
			SmartIAPAgent.CompletePurchase(sku);
			expected += amount;
			Assert.Equal(expected, Coins);
		}
		Assert.Equal(expected.ToString(), Text("CoinsDisplay"));
	}

	[Fact]
	public void Leaderboard_SignsInAndPostsTheRecordToTheDropRecordsBoard()
	{
		// Tapping Leaderboard signs in and posts the saved record of 321 once.
		PlayerPrefs.SetInt("RecordMeters", 321);
		Open("Menu");
		Run("tap Leaderboard");
		Assert.Equal(321, PlayGamesPlatform.Instance.BestScore(GPGConstantsContainer.leaderboard_drop_records));
		Assert.Equal(1, Printed("Score posted successfully"));
		Assert.Equal(1, Printed("[leaderboard] LEADERBOARD_ID_DROP_RECORDS: 321"));
	}
}
