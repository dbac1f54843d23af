// Stand-in for the mobile ads service's banner and interstitial API (GoogleMobileAds.Api): no ads
// are fetched or shown. Loading raises AdLoaded; showing and hiding are kept on the object.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdSize { SmartBanner }
	public enum AdPosition { Bottom }

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	public class AdRequest
	{
		public class Builder
		{
			public Builder AddKeyword(string keyword) => this;
			public Builder TagForChildDirectedTreatment(bool childDirected) => this;
			public Builder AddExtra(string key, string value) => this;
			public AdRequest Build() => new AdRequest();
		}
	}

	public abstract class Ad
	{
		public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		protected bool loaded;

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			AdLoaded?.Invoke(this, EventArgs.Empty);
		}
	}

	public class BannerView : Ad
	{
		public BannerView(string adUnitId, AdSize size, AdPosition position) { }
		public bool IsShowing { get; private set; }
		public void Show() => IsShowing = true;
		public void Hide() => IsShowing = false;
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd(string adUnitId) { }
		public bool IsLoaded() => loaded;
		public void Show() => Console.WriteLine("[ads] fullscreen ad shown");
		public void Destroy() => loaded = false;
	}
}
