// The host's part beside the levels: starts the game and passes a player's input on, one command
// a line, running frames at 60 per game second.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>Registers the levels and loads the first one.</summary>
	public static void Start()
	{
		Levels.Register();
		Application.LoadLevel(0);
		// Application.LoadLevel only marks level 0 as pending, so nothing is built until this
		// first frame: its Step builds the Splash level at its end, and Frame keeps stepping while
		// each step loads another.
		Frame();
	}

	/// <summary>One frame; a level loaded at its end also runs its first frame.</summary>
	public static void Frame()
	{
		// Step returns true when it ended by loading a level, so the loop steps again to give the
		// new level its Start and first frame; a chain of loads, such as a level whose Start loads
		// the next, runs until a frame loads none, printing each level's name.
		for (bool loaded = Engine.Step(); loaded; loaded = Engine.Step())
			Console.WriteLine("== Level " + Application.loadedLevelName);
	}

	public static void Wait(float seconds)
	{
		// The frame count is seconds times 60, rounded: wait 0.5 runs 30 frames and wait 0.005
		// runs none; a quit stops it early, and a frame that loads a level adds extra steps inside
		// Frame.
		for (int frame = 0; frame < Math.Round(seconds * 60) && !Engine.QuitRequested; frame++)
			Frame();
	}

	/// <summary>Runs one command: tap, down, drag, up, touch, key, wait or show.</summary>
	public static void Run(string line)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		string rest = string.Join(" ", words.Skip(1));
		switch (words[0])
		{
			case "tap":
				if (Found(rest) is GameObject tapped)
				{
					Engine.Pointer(Input.mousePosition, true);
					Engine.Send(tapped, "OnMouseDown");
					Frame();
					Engine.Pointer(Input.mousePosition, false);
					Engine.Send(tapped, "OnMouseUp");
					Engine.Send(tapped, "OnMouseUpAsButton");
					Frame();
				}
				break;
			case "down":
			case "drag":
			case "up":
				// The last two words are the screen point, and everything between the command and
				// them is the name, so names may hold spaces: down Play Button 100 200 points at
				// Play Button at (100, 200).
				if (words.Length < 4 || !float.TryParse(words[^2], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
					|| !float.TryParse(words[^1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
					Console.WriteLine("Usage: " + words[0] + " NAME X Y");
				else if (Found(string.Join(" ", words.Skip(1).SkipLast(2))) is GameObject pointed)
				{
					// The pointer stays held for down and drag and is released for up; up sends
					// OnMouseUp before OnMouseUpAsButton, as a tap's release does.
					Engine.Pointer(new Vector3(x, y, 0), words[0] != "up");
					if (words[0] == "up")
						Engine.Send(pointed, "OnMouseUp");
					Engine.Send(pointed, words[0] == "down" ? "OnMouseDown" : words[0] == "drag" ? "OnMouseDrag" : "OnMouseUpAsButton");
					Frame();
				}
				break;
			case "touch":
				Touch(words.Skip(1).ToArray());
				break;
			case "key":
				Engine.PressKey(rest);
				Frame();
				break;
			case "wait":
				if (float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
					Wait(seconds);
				else
					Console.WriteLine("Usage: wait SECONDS");
				break;
			case "show":
				Show(rest);
				break;
			default:
				Console.WriteLine("Unknown command: " + words[0] + " (tap, down, drag, up, touch, key, wait, show)");
				break;
		}
	}

	/// <summary>A and B meet: trigger messages where either has a trigger collider, else collision messages, to both.</summary>
	static void Touch(string[] names)
	{
		// Each way of cutting the words into two names is tried in turn: for Main Camera Player,
		// Main with Camera Player is tried before Main Camera with Player, and the first pair
		// where both are active objects wins.
		for (int split = 1; split < names.Length; split++)
		{
			GameObject a = GameObject.Find(string.Join(" ", names.Take(split))), b = GameObject.Find(string.Join(" ", names.Skip(split)));
			if (!a || !b)
				continue;
			Collider2D colliderA = a.GetComponent<Collider2D>(), colliderB = b.GetComponent<Collider2D>();
			if ((colliderA && colliderA.isTrigger) || (colliderB && colliderB.isTrigger))
			{
				Engine.Send(a, "OnTriggerEnter2D", colliderB);
				Engine.Send(b, "OnTriggerEnter2D", colliderA);
			}
			else
			{
				Engine.Send(a, "OnCollisionEnter2D", new Collision2D(b));
				Engine.Send(b, "OnCollisionEnter2D", new Collision2D(a));
			}
			Frame();
			return;
		}
		Console.WriteLine("No two active objects named " + string.Join(" ", names));
	}

	static void Show(string name)
	{
		if (name.Length == 0)
		{
			foreach (GameObject go in Engine.Objects.Where(go => go.activeInHierarchy && go.GetComponent<Text>() && go.GetComponent<Text>().enabled))
				Console.WriteLine(go.name + ": " + go.GetComponent<Text>().text.Replace("\n", " / "));
			return;
		}
		// Unlike Found, this looks through every scene object, inactive ones included, so a hidden
		// popup can still be inspected.
		GameObject shown = Engine.Objects.FirstOrDefault(go => go.name == name);
		if (!shown)
			Console.WriteLine("No object named " + name);
		else
			Console.WriteLine(name + ": at " + shown.transform.position + (shown.activeInHierarchy ? ", active" : ", inactive")
				+ (shown.GetComponent<Text>() ? ", text \"" + shown.GetComponent<Text>().text.Replace("\n", " / ") + "\"" : ""));
	}

	static GameObject Found(string name)
	{
		GameObject go = GameObject.Find(name);
		if (!go)
			Console.WriteLine("No active object named " + name);
		return go;
	}
}
