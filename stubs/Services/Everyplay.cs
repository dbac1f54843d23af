// Stand-in for the screen recording and sharing service (Everyplay): nothing is recorded. It keeps
// and prints its state: recording, paused, the metadata shared, the page opened.
using System;
using System.Collections.Generic;

public static class Everyplay
{
	/// <summary>Whether this device can record; a test may turn it off.</summary>
	public static bool Supported = true;
	public static bool Recording { get; private set; }
	public static bool Paused { get; private set; }
	public static readonly Dictionary<string, object> Metadata = new Dictionary<string, object>();

	public static bool IsSupported() => Supported;
	public static void SetMaxRecordingMinutesLength(int minutes) { }
	public static void StartRecording() => Set(true, false, "started");
	public static void StopRecording() => Set(false, false, "stopped");
	public static void PauseRecording() => Set(Recording, Recording, "paused");
	public static void ResumeRecording() => Set(Recording, false, "resumed");
	public static void PlayLastRecording() => Console.WriteLine("[recording] playing the last recording");
	public static void SetMetadata(string key, object value) => Metadata[key] = value;
	public static void ShowSharingModal() => Console.WriteLine("[recording] sharing, with " + string.Join(", ", Metadata));
	public static void ShowWithPath(string path) => Console.WriteLine("[recording] opened " + path);

	static void Set(bool recording, bool paused, string what)
	{
		Recording = recording;
		Paused = paused;
		Console.WriteLine("[recording] " + what);
	}

	internal static void Reset()
	{
		Supported = true;
		Recording = Paused = false;
		Metadata.Clear();
	}
}
