/*
 * On click, plays a Chartboost rewarded video at the GameOver location. A completed view adds 50
 * coins to the saved Coins count and to both coin labels; a load failure is stored and logged.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.UI;

public class VideoRewardLink : MonoBehaviour {

	void OnEnable()
    {
        // Removing each handler before adding it keeps at most one subscription on these static
        // events.
        Chartboost.didCompleteRewardedVideo -= OnVideoWatched;
        Chartboost.didCompleteRewardedVideo += OnVideoWatched;
        Chartboost.didFailToLoadRewardedVideo -= OnFailedToLoadVideo;
        Chartboost.didFailToLoadRewardedVideo += OnFailedToLoadVideo;
    }

    // Subscribed only while enabled: the events are static, so a button left from an earlier game
    // would pay each video again.
    void OnDisable()
    {
        Chartboost.didCompleteRewardedVideo -= OnVideoWatched;
        Chartboost.didFailToLoadRewardedVideo -= OnFailedToLoadVideo;
    }

    string errorMessage;
    bool hasError;

    public void OnMouseUpAsButton(){

		Chartboost.showRewardedVideo( CBLocation.GameOver );

    }

	void OnVideoWatched(CBLocation loc, int reward)
    {
		// The reward argument is ignored and the grant is always 50; for example, 120 coins
		// becomes 170. CoinsDisplay and CoinsDisplay2 must both exist in the scene.
		int coins = PlayerPrefs.GetInt("Coins");
        PlayerPrefs.SetInt("Coins", coins +50);
        GameObject.Find("CoinsDisplay").GetComponent<Text>().text = (coins + 50).ToString();
        GameObject.Find("CoinsDisplay2").GetComponent<Text>().text = (coins + 50).ToString();

        hasError = false;
        errorMessage = string.Empty;
    }

    void OnFailedToLoadVideo(CBLocation loc, CBImpressionError error)
    {
		hasError = true;
		errorMessage = "Failed to load video at location: " + loc + " because of error: " + error;
		Debug.Log (errorMessage);
    }

}
