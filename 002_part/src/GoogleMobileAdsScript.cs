/*
 * Loads a Google Mobile Ads smart banner at the bottom of the screen and an interstitial at Awake.
 * It also offers methods to show or hide the banner and to show or replace the interstitial. Both
 * ads are built the same way: create the ad object, attach a logging handler for each lifecycle
 * event, then load it with a request from createAdRequest. Every handler only prints, so no game
 * state changes when ad events arrive.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleMobileAdsScript : MonoBehaviour
{
    private BannerView bannerView;
    private InterstitialAd interstitial;
    private int toggle;

    // Use this for initialization
    void Awake()
    {
        // Both ad objects must exist before Awake touches bannerView. Loading is asynchronous, and
        // its results arrive only through the handlers.
        RequestInterstitial();
        RequestBanner();

        // The banner ends Awake hidden and appears only after ShowBanner is called.
        bannerView.Show();
        bannerView.Hide();

        Debug.Log("CHECK IF TEST DEVICE SELECTED!!!!!!!!!!!");
    }

    void Update()
    {
    }

    void ShowBanner()
    {
        bannerView.Show();
    }

    void HideBanner()
    {
        bannerView.Hide();
    }

    /// <summary>
    /// Destroy releases the old ad before RequestInterstitial replaces the field with a new one
    /// that is still loading. Showing right after a refresh therefore finds it not yet loaded.
    /// </summary>
    void RefreshFullscreenAd()
    {
        interstitial.Destroy();
        RequestInterstitial();
    }

    void ShowFullscreenAd()
    {
        ShowInterstitial();
    }

    private void RequestBanner()
    {
        string adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
        // Create a smart banner at the bottom of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
        // Handlers are attached before LoadAd so that the load result event cannot arrive before
        // anything is listening.
        bannerView.AdLoaded += HandleAdLoaded;
        bannerView.AdFailedToLoad += HandleAdFailedToLoad;
        bannerView.AdOpened += HandleAdOpened;
        bannerView.AdClosing += HandleAdClosing;
        bannerView.AdClosed += HandleAdClosed;
        bannerView.AdLeftApplication += HandleAdLeftApplication;

        AdRequest request = createAdRequest();

        bannerView.LoadAd(request);
    }

    private void RequestInterstitial()
    {
        string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
        // Each call creates a new InterstitialAd and overwrites the field; RefreshFullscreenAd is
        // the path that destroys the previous one first.
        interstitial = new InterstitialAd(adUnitId);
        interstitial.AdLoaded += HandleInterstitialLoaded;
        interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
        interstitial.AdOpened += HandleInterstitialOpened;
        interstitial.AdClosing += HandleInterstitialClosing;
        interstitial.AdClosed += HandleInterstitialClosed;
        interstitial.AdLeftApplication += HandleInterstitialLeftApplication;

        AdRequest request = createAdRequest();
        interstitial.LoadAd(request);

    }

    /// <summary>
    /// Banner and interstitial use identical request settings: the keyword game, no child-directed
    /// tagging and a color_bg extra. A fresh request is built for every load.
    /// </summary>
    private AdRequest createAdRequest(){
        return new AdRequest.Builder()
            // Add keywords to be used in targeting.
            .AddKeyword("game")
            .TagForChildDirectedTreatment(false)

            // Add an extra parameter to set the banner ad color
            .AddExtra("color_bg", "9B30FF")
            .Build();
    }

    private void ShowInterstitial()
    {
        // If the interstitial has not finished loading, nothing is shown, only a message is
        // printed, and the call is not retried.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            MonoBehaviour.print("Interstitial is not ready yet.");
        }
    }

    /// <summary>
    /// The banner handlers only print the event name; the failure handler also includes the message
    /// from the SDK.
    /// </summary>
    public void HandleAdLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLeftApplication event received");
    }

    #region Interstitial callback handlers

    /// <summary>
    /// The interstitial handlers mirror the banner ones and likewise only print.
    /// </summary>
    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLoaded event received.");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialClosing event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLeftApplication event received");
    }

    #endregion
}
