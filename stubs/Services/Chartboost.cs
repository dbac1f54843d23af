// Stand-in for the video and interstitial ads service (ChartboostSDK): nothing is shown. A rewarded
// video shown after one was cached completes; with none cached it fails to load.
using System;

namespace ChartboostSDK
{
	public enum CBImpressionError { NoAdFound }

	public class CBLocation
	{
		readonly string name;
		CBLocation(string name) => this.name = name;
		public static readonly CBLocation Default = new CBLocation("Default"), MainMenu = new CBLocation("Main Menu"), GameOver = new CBLocation("Game Over");
		public override string ToString() => name;
	}

	public static class Chartboost
	{
		static bool videoCached;
		public static event Action<CBLocation, int> didCompleteRewardedVideo;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;

		public static void showInterstitial(CBLocation location) => Console.WriteLine("[ads] interstitial shown at " + location);
		public static void cacheRewardedVideo(CBLocation location) => videoCached = true;

		public static void showRewardedVideo(CBLocation location)
		{
			if (videoCached)
				didCompleteRewardedVideo?.Invoke(location, 1);
			else
				didFailToLoadRewardedVideo?.Invoke(location, CBImpressionError.NoAdFound);
		}

		internal static void Reset()
		{
			videoCached = false;
			didCompleteRewardedVideo = null;
			didFailToLoadRewardedVideo = null;
		}
	}
}
