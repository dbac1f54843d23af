/*
 * Sets up the main menu screen and keeps two widgets pinned to screen corners. Start hides the ad
 * banner and fills the coin and record labels from PlayerPrefs. Update needs a Camera on this same
 * object and re-anchors Header to the top-left corner and Options to the top-right corner each
 * frame.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[System.Serializable]
public class MainMenuManager : MonoBehaviour {

	public GameObject Header;

	public GameObject Options;

	public int CurrentCoins;

	public GameObject CoinsDisplay;

	public GameObject MetersDisplay;

	public int RecordMeters;

	public virtual void Start ()
	{
		GameObject.Find("Ads").GetComponent("GoogleMobileAdsScript").SendMessage("HideBanner");
		Header = GameObject.Find("Header");
		Options = GameObject.Find("Options");
		CoinsDisplay = GameObject.Find("CoinsDisplay");
		MetersDisplay = GameObject.Find("MetersDisplay");
		// The record label is optional, but CoinsDisplay below is used without a check.
		if(MetersDisplay)
		{
			RecordMeters = PlayerPrefs.GetInt("RecordMeters");
			((Text)MetersDisplay.GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Record: ", RecordMeters.ToString()), " m");
		}
		CurrentCoins = PlayerPrefs.GetInt("Coins");
		((Text)CoinsDisplay.GetComponent(typeof(Text))).text = CurrentCoins.ToString();
	}

	public virtual void Update ()
	{
		// ScreenToWorldPoint with z 0 returns a point at the camera's own depth, so z is reset to
		// 0 afterwards for both widgets.
		Header.transform.position = ((Camera)this.GetComponent(typeof(Camera))).ScreenToWorldPoint(new Vector3(0, Screen.height, 0));
		Vector3 headerPosition = Header.transform.position;
		headerPosition.z = 0;
		Header.transform.position = headerPosition;
		// Options sits 0.57 left of and 0.63 below the top-right corner, in world units.
		Options.transform.position = ((Camera)this.GetComponent(typeof(Camera))).ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0)) - new Vector3(0.57f, 0.63f, 0);
		Vector3 optionsPosition = Options.transform.position;
		optionsPosition.z = 0;
		Options.transform.position = optionsPosition;
	}
}
