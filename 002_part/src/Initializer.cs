/*
 * Caches a Chartboost rewarded video for the main menu location at Awake.
 */
using UnityEngine;
using ChartboostSDK;

public class Initializer : MonoBehaviour {

	void Awake () {
        Chartboost.cacheRewardedVideo(CBLocation.MainMenu);
	}

}
