/*
 * Shows a Chartboost interstitial on every third Awake, counted across all instances.
 */
using UnityEngine;
using ChartboostSDK;

public class ChartboostInvoker : MonoBehaviour {

    private static int count = 0;

    void Awake(){
        if (count == 0){
            Chartboost.showInterstitial(CBLocation.Default);
        }
        count = (count + 1)%3;
    }
}
