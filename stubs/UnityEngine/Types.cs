// Stand-in for the engine's value types and static services (vectors, time, input, saved keys,
// levels, log): plain replacements with only the members the scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y) : this(x, y, 0) { }
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public struct Vector4
	{
		public float x, y, z, w;
		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static implicit operator Color(Vector4 v) => new Color(v.x, v.y, v.z, v.w);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	/// <summary>Kept as Euler angles: the scripts only pass rotations on and spin about z.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public enum KeyCode { Escape }

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
		/// <summary>Halves go to the even number, as in the engine.</summary>
		public static float Round(float f) => (float)Math.Round(f);
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		/// <summary>The maximum is excluded.</summary>
		public static int Range(int min, int max) => min >= max ? min : generator.Next(min, max);
		public static void InitState(int seed) => generator = new System.Random(seed);
	}

	public static class Time
	{
		/// <summary>Scaled by timeScale, as deltaTime is.</summary>
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Input
	{
		internal static string keyDown;
		internal static bool mouseDown, mouseHeld;

		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKeyDown(string name) => keyDown == name;
		public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLowerInvariant());
		/// <summary>
		/// Only button 0 is ever down in this stub, unlike Unity, which also reports the right and
		/// middle buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static bool GetMouseButton(int button) => button == 0 && mouseHeld;

		internal static void Clear()
		{
			keyDown = null;
			mouseDown = false;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 720 by 1280 and writable in this stub, unlike Unity, where these report the
		/// real display and are read-only.
		/// </summary>
		public static int width = 720, height = 1280;
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		/// <summary>At the end of the frame: every object not kept is destroyed and the level's builder runs.</summary>
		public static void LoadLevel(int index) => Engine.LoadLevel(index);
		public static void LoadLevel(string name)
		{
			if (Engine.LevelIndex(name) < 0)
				Engine.Error("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else
				Engine.LoadLevel(Engine.LevelIndex(name));
		}

		public static void Quit()
		{
			// This stub prints a line and raises a flag, where Unity closes the player and prints
			// nothing.
			Console.WriteLine("Application quit");
			Engine.QuitRequested = true;
		}

		/// <summary>
		/// This stub only prints the link, where Unity opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("Opening page: " + url);
	}

	/// <summary>Saved keys, in memory; a missing key reads 0.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
		public static int GetInt(string key) => prefs.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static void DeleteKey(string key) => prefs.Remove(key);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
}
