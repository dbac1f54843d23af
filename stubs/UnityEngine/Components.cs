// Stand-in for the engine's built-in components (camera, 2D physics, sprites, animation, audio, UI
// text) and its social API: plain replacements with only the members the scripts call. Nothing
// is drawn or heard; the state is kept where a script or the host can read it.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	/// <summary>Orthographic; the main camera is the active one tagged MainCamera.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public float aspect => (float)Screen.width / Screen.height;
		public static Camera main => Engine.MainCamera();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 centre = transform.position;
			return new Vector3(centre.x + (position.x / Screen.width * 2 - 1) * orthographicSize * aspect,
				centre.y + (position.y / Screen.height * 2 - 1) * orthographicSize, centre.z + position.z);
		}
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2(0, -9.81f);
	}

	/// <summary>Each fixed step integrates gravity, force and drag into the position; the host sends contacts.</summary>
	public class Rigidbody2D : Component
	{
		Vector2 force;
		public float drag;
		public Vector2 velocity;

		public void AddForce(Vector2 force) => this.force += force;

		internal void Step(float deltaTime)
		{
			velocity = (velocity + (Physics2D.gravity + force) * deltaTime) * (1 / (1 + deltaTime * drag));
			force = default;
			transform.position += (Vector3)(velocity * deltaTime);
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class Collision2D
	{
		public Collision2D(GameObject other) => gameObject = other;
		public GameObject gameObject { get; }
	}

	public class SpriteRenderer : Component
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetBool(string name, bool value) => parameters[name] = value;
		public bool GetBool(string name) => parameters.TryGetValue(name, out object value) && (bool)value;
		public void SetInteger(string name, int value) => parameters[name] = value;
		public int GetInteger(string name) => parameters.TryGetValue(name, out object value) ? (int)value : 0;
	}

	public class AudioSource : Behaviour
	{
		bool playing;
		float startAt;
		public bool mute;
		public bool isPlaying => playing && Time.time >= startAt;
		public void Play() => PlayDelayed(0);
		public void PlayDelayed(float delay)
		{
			playing = true;
			startAt = Time.time + delay;
		}
		public void Stop() => playing = false;
		public void Pause() => playing = false;
	}

	/// <summary>Forwards to the active platform, which the sign-in stand-in sets.</summary>
	public static class Social
	{
		public static ISocialPlatform Active { get; set; }
		public static ILocalUser localUser => Active.localUser;
		public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
		public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		string userName { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ShowLeaderboardUI();
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = new Color(0, 0, 0, 1);
	}

	public class Shadow : Behaviour
	{
		public Color effectColor;
	}
}
