using System;
using System.IO;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh through the example's levels, as the player would: the
/// engine stand-in and the scripts' own statics are reset before the first level loads, and what
/// the scripts print is kept in Output. No script may log an error.
/// </summary>
public abstract class GameTest : IDisposable
{
	const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter Output = new StringWriter();

	protected GameTest()
	{
		Console.SetOut(Output);
		Engine.Reset();
		IAPManager.Instance = null;
		IAPManager.previousScene = null;
		typeof(SmartIAPListener).GetField("_instanceFound", Private).SetValue(null, false);
		typeof(ChartboostInvoker).GetField("count", Private).SetValue(null, 0);
		UnityEngine.Random.InitState(7);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Assert.Empty(Engine.Errors);
	}

	/// <summary>From the launch past the splash to the menu, then to the level as the scripts load one.</summary>
	protected static void Open(string level)
	{
		Host.Start();
		Host.Wait(3);
		Assert.Equal("Menu", Application.loadedLevelName);
		if (level != "Menu")
			Load(level);
	}

	protected static void Load(string level)
	{
		Application.LoadLevel(level);
		Host.Frame();
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Host.Run(command);
	}

	protected static GameObject Find(string name) => GameObject.Find(name);
	protected static T Get<T>(string name) where T : Component => Find(name).GetComponent<T>();
	protected static string Text(string name) => Get<Text>(name).text;
	protected static Vector3 At(string name) => Find(name).transform.position;
	protected static int Coins => PlayerPrefs.GetInt("Coins");
	protected int Printed(string line) => Output.ToString().Split(line).Length - 1;

	protected static BannerView Banner() =>
		(BannerView)typeof(GoogleMobileAdsScript).GetField("bannerView", Private).GetValue(Get<GoogleMobileAdsScript>("Ads"));

	/// <summary>A clone of one of the level's prefabs, far below the player so that no section is recycled.</summary>
	protected static GameObject Spawn(GameObject prefab)
	{
		var clone = (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(0, -1000, 0), default);
		Host.Frame();
		return clone;
	}

	protected static GameObject Section(int index) => Spawn(Get<GameManager>("Start").Puzzles[index]);

	/// <summary>The wall or a TNT catches the player; the game-over frame runs.</summary>
	protected static void Die() => Run("touch Player WallOfDeath");
}
