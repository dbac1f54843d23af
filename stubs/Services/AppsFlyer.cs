// Stand-in for the install tracking service (AppsFlyer): nothing is sent. It keeps what it was
// given and prints the launch it tracks.
using System;

public static class AppsFlyer
{
	public static string DevKey, AppId;
	public static bool Sandbox, DebugMode;

	public static void setAppsFlyerKey(string key) => DevKey = key;
	public static void setAppID(string appId) => AppId = appId;
	public static void setIsSandbox(bool sandbox) => Sandbox = sandbox;
	public static void setIsDebug(bool debug) => DebugMode = debug;
	public static void createValidateInAppListener(string callbackObject, string onSuccess, string onFailure) { }
	public static void loadConversionData(string callbackObject, string onSuccess, string onFailure) { }
	public static void trackAppLaunch() => Console.WriteLine("[tracking] launch of " + AppId);
}
