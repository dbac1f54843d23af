// Stand-in for the engine's player loop: a plain host that runs the scripts' life cycle, messages,
// coroutines, invokes, destroys and level loads. It is not the engine; the host program drives it
// through AddLevel, Step, Send, Prefab and the input calls below, and a test through Reset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine { public MonoBehaviour owner; public IEnumerator body; public int frame; public double until; }
		class Timer { public MonoBehaviour owner; public string method; public double at; public float rate; }

		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		const double Epsilon = 1e-4;
		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<(string name, Action build)> levels = new List<(string, Action)>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<GameObject> doomed = new List<GameObject>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static List<Component> batch;
		static int frame, pendingLevel = -1;
		static double clock;

		/// <summary>Errors the engine would log: exceptions in scripts, messages with no receiver.</summary>
		public static readonly List<string> Errors = new List<string>();
		public static bool QuitRequested { get; internal set; }
		/// <summary>Every object of the scene, active or not, in the order they were made.</summary>
		public static IEnumerable<GameObject> Objects => scene;

		/// <summary>Registers the builder of the next level in build order.</summary>
		public static void AddLevel(string name, Action build) => levels.Add((name, build));

		/// <summary>A fresh start: no objects, levels, saved keys, time or service state.</summary>
		public static void Reset()
		{
			scene.Clear(); levels.Clear(); routines.Clear(); timers.Clear(); doomed.Clear(); Errors.Clear();
			batch = null; frame = 0; pendingLevel = -1; clock = 0; QuitRequested = false;
			Time.time = Time.deltaTime = 0; Time.timeScale = 1;
			Physics2D.gravity = new Vector2(0, -9.81f);
			PlayerPrefs.prefs.Clear();
			Input.Clear(); Input.mousePosition = default;
			Application.loadedLevel = 0; Application.loadedLevelName = null;
			Social.Active = null;
			ChartboostSDK.Chartboost.Reset();
			SmartIAPAgent.Reset();
			Everyplay.Reset();
			GooglePlayGames.PlayGamesPlatform.Reset();
		}

		internal static void LoadLevel(int index)
		{
			if (index < 0 || index >= levels.Count)
			{
				Error("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			pendingLevel = index;
		}

		internal static int LevelIndex(string name) => levels.FindIndex(level => level.name == name);

		/// <summary>A prefab: an object kept out of the scene, to be cloned by Instantiate.</summary>
		public static GameObject Prefab(GameObject root)
		{
			foreach (GameObject go in Hierarchy(root))
			{
				go.inScene = false;
				scene.Remove(go);
			}
			return root;
		}

		/// <summary>One frame: Start, FixedUpdate, Update, coroutines and invokes, then destroys and a level load; true when a level loaded.</summary>
		public static bool Step()
		{
			StartPending();
			// Every frame lasts exactly timeScale/60 seconds of game time, so a timeScale of 0.5
			// gives 1/120 per frame; Unity measures deltaTime from real time instead.
			Time.deltaTime = Time.timeScale / 60f;
			clock += Time.deltaTime;
			Time.time = (float)clock;
			frame++;
			// FixedUpdate and the bodies' step run exactly once per frame with the frame's
			// deltaTime, unlike Unity, which runs them at its fixed timestep zero or more times a
			// frame; with timeScale 0 both are skipped.
			if (Time.timeScale > 0)
			{
				foreach (MonoBehaviour script in Live())
					Call(script, "FixedUpdate");
				foreach (Rigidbody2D body in Active<Rigidbody2D>())
					body.Step(Time.deltaTime);
			}
			foreach (MonoBehaviour script in Live())
				Call(script, "Update");
			foreach (Routine routine in routines.ToList())
			{
				if (!routine.owner || !routine.owner.gameObject.activeInHierarchy)
					routines.Remove(routine);
				else if (frame > routine.frame && clock >= routine.until - Epsilon && !Advance(routine))
					routines.Remove(routine);
			}
			foreach (Timer timer in timers.ToList())
			{
				if (!timer.owner)
					timers.Remove(timer);
				else if (clock >= timer.at - Epsilon)
				{
					if (timer.rate > 0)
						timer.at += timer.rate;
					else
						timers.Remove(timer);
					Call(timer.owner, timer.method);
				}
			}
			Input.Clear();
			foreach (GameObject go in doomed.ToList())
				DestroyNow(go);
			doomed.Clear();
			if (pendingLevel < 0)
				return false;
			Load();
			return true;
		}

		/// <summary>Sends input or a contact from the host, after the Start of new scripts as in the engine; no error where nothing receives it.</summary>
		public static bool Send(GameObject go, string methodName, object value = null)
		{
			StartPending();
			return Send(go, methodName, value == null ? null : new[] { value }, false);
		}

		/// <summary>The key is down for the next frame.</summary>
		public static void PressKey(string key) => Input.keyDown = key;

		/// <summary>The pointer at a screen point, held or released; a new press counts as down for the next frame.</summary>
		public static void Pointer(Vector3 screenPoint, bool held)
		{
			Input.mousePosition = screenPoint;
			Input.mouseDown = held && !Input.mouseHeld;
			Input.mouseHeld = held;
		}

		internal static void Error(string message)
		{
			Errors.Add(message);
			Console.WriteLine("ERROR: " + message);
		}

		internal static void Register(GameObject go)
		{
			go.inScene = true;
			scene.Add(go);
		}

		internal static void Added(Component component)
		{
			if (!component.gameObject.inScene || !(component is MonoBehaviour script))
				return;
			if (batch != null)
				batch.Add(script);
			else if (script.gameObject.activeInHierarchy)
				Wake(script);
		}

		internal static void ActiveChanged(GameObject go, bool active)
		{
			foreach (MonoBehaviour script in Hierarchy(go).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
			{
				if (batch != null && batch.Contains(script))
					continue;
				if (active && script.gameObject.activeInHierarchy)
					Wake(script);
				else if (!active && script.awoken && script.enabled)
					Call(script, "OnDisable");
			}
		}

		/// <summary>
		/// Matches the whole name only; Unity's GameObject.Find also reads a name with slashes as a
		/// path through the hierarchy, which this does not.
		/// </summary>
		internal static GameObject Find(string name) =>
			scene.Find(go => go.name == name && go.activeInHierarchy);

		/// <summary>
		/// A disabled Camera still counts here, while Unity's Camera.main returns only an enabled
		/// camera tagged MainCamera.
		/// </summary>
		internal static Camera MainCamera() =>
			scene.Where(go => go.tag == "MainCamera" && go.activeInHierarchy).Select(go => go.GetComponent<Camera>()).FirstOrDefault(camera => camera);

		internal static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go && !doomed.Contains(go))
				doomed.Add(go);
		}

		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var copies = new Dictionary<Object, Object>();
			List<Component> outer = batch;
			batch = new List<Component>();
			GameObject clone = Clone(source, null, copies);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (Component component in copies.Values.OfType<Component>())
				for (Type type = component.GetType(); type.Assembly != typeof(Engine).Assembly; type = type.BaseType)
					foreach (FieldInfo field in type.GetFields(Members | BindingFlags.DeclaredOnly))
						if (field.GetValue(component) is Object value && copies.TryGetValue(value, out Object copy))
							field.SetValue(component, copy);
			WakeBatch(outer);
			return original is GameObject ? clone : (Object)clone.GetComponent(original.GetType());
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			if (Advance(routine))
				routines.Add(routine);
		}

		internal static void Schedule(MonoBehaviour owner, string method, float time, float rate) =>
			timers.Add(new Timer { owner = owner, method = method, at = clock + time, rate = rate });

		/// <summary>Calls the named method, public or not, on every script of the object; an IEnumerator runs as a coroutine.</summary>
		internal static bool Send(GameObject go, string methodName, object[] args, bool requireReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToList())
				received |= Call(script, methodName, args);
			if (!received && requireReceiver)
				Error("SendMessage " + methodName + " has no receiver!");
			return received;
		}

		static bool Call(MonoBehaviour script, string methodName, object[] args = null)
		{
			int count = args?.Length ?? 0;
			var key = (script.GetType(), methodName, count);
			if (!methods.TryGetValue(key, out MethodInfo method))
			{
				for (Type type = script.GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType)
				{
					MethodInfo[] named = type.GetMethods(Members | BindingFlags.DeclaredOnly).Where(m => m.Name == methodName).ToArray();
					method = named.FirstOrDefault(m => m.GetParameters().Length == count) ?? named.FirstOrDefault(m => m.GetParameters().Length == 0);
				}
				methods[key] = method;
			}
			if (method == null)
				return false;
			try
			{
				object result = method.Invoke(script, method.GetParameters().Length == 0 ? null : args);
				if (result is IEnumerator routine)
					StartCoroutine(script, routine);
			}
			catch (TargetInvocationException e)
			{
				Error(script.GetType().Name + "." + methodName + ": " + e.InnerException);
			}
			return true;
		}

		static bool Advance(Routine routine)
		{
			try
			{
				if (!routine.body.MoveNext())
					return false;
			}
			catch (Exception e)
			{
				Error(routine.owner.GetType().Name + " coroutine: " + e);
				return false;
			}
			routine.frame = frame;
			routine.until = clock + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
			return true;
		}

		/// <summary>The components of that type on active objects, as they stand now.</summary>
		static IEnumerable<T> Active<T>() =>
			scene.ToList().Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<T>().ToList());

		static IEnumerable<MonoBehaviour> Live() =>
			Active<MonoBehaviour>().Where(script => script.enabled && script.started && !script.destroyed);

		static void StartPending()
		{
			List<MonoBehaviour> fresh;
			while ((fresh = Active<MonoBehaviour>().Where(script => script.awoken && script.enabled && !script.started && !script.destroyed).ToList()).Count > 0)
				foreach (MonoBehaviour script in fresh)
				{
					script.started = true;
					Call(script, "Start");
				}
		}

		static void Wake(MonoBehaviour script)
		{
			bool first = !script.awoken;
			script.awoken = true;
			if (first)
				Call(script, "Awake");
			if (script.enabled)
				Call(script, "OnEnable");
			if (first)
				Call(script, "Main");
		}

		static void WakeBatch(List<Component> outer)
		{
			List<Component> woken = batch;
			batch = outer;
			foreach (MonoBehaviour script in woken)
				if (!script.destroyed && script.gameObject.inScene && script.gameObject.activeInHierarchy)
					Wake(script);
		}

		static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> copies)
		{
			var clone = new GameObject(source.name) { tag = source.tag, active = source.active };
			copies[source] = clone;
			copies[source.transform] = clone.transform;
			clone.transform.parent = parent;
			clone.transform.localPosition = source.transform.localPosition;
			clone.transform.localScale = source.transform.localScale;
			clone.transform.rotation = source.transform.rotation;
			foreach (Component component in source.components.Where(c => !(c is Transform)))
			{
				var copy = (Component)component.ShallowCopy();
				if (copy is MonoBehaviour script)
					script.awoken = script.started = false;
				copies[component] = clone.Add(copy);
			}
			foreach (Transform child in source.transform.children)
				Clone(child.gameObject, clone.transform, copies);
			return clone;
		}

		static IEnumerable<GameObject> Hierarchy(GameObject root) =>
			new[] { root }.Concat(root.transform.children.ToList().SelectMany(child => Hierarchy(child.gameObject)));

		static void DestroyNow(GameObject root)
		{
			if (root.destroyed)
				return;
			foreach (GameObject go in Hierarchy(root).ToList())
			{
				foreach (Component component in go.components)
				{
					if (component is MonoBehaviour script && script.awoken && script.enabled && go.activeInHierarchy)
						Call(script, "OnDisable");
					component.destroyed = true;
				}
				go.destroyed = true;
				scene.Remove(go);
			}
			root.transform.parent = null;
		}

		static void Load()
		{
			int index = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject go in scene.Where(go => go.transform.parent is null && !go.kept).ToList())
				DestroyNow(go);
			Application.loadedLevel = index;
			Application.loadedLevelName = levels[index].name;
			List<Component> outer = batch;
			batch = new List<Component>();
			levels[index].build();
			WakeBatch(outer);
		}
	}
}
