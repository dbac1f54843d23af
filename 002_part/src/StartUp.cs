/*
 * Configures AppsFlyer at Start with sandbox off and debug on. It then registers
 * purchase-validation and conversion-data callbacks, which are delivered by method name to a
 * GameObject named AppsFlyerTrackerCallbacks, and finally reports the launch.
 */
using UnityEngine;

public class StartUp : MonoBehaviour {
	void Start () {
        AppsFlyer.setAppsFlyerKey ("YOUR_APPSFLYER_DEV_KEY");
		AppsFlyer.setAppID ("YOUR_APP_ID"); 
		AppsFlyer.setIsSandbox (false); 
		AppsFlyer.setIsDebug (true);

        AppsFlyer.createValidateInAppListener ("AppsFlyerTrackerCallbacks", "onInAppBillingSuccess", "onInAppBillingFailure");
		AppsFlyer.loadConversionData("AppsFlyerTrackerCallbacks", "didReceiveConversionData", "didReceiveConversionDataWithError");
		AppsFlyer.trackAppLaunch ();
	}
}
