/*
 * Coin pickup on a trigger: when a collider tagged Player or PlayerShield enters, it plays the
 * CoinSound object's audio and destroys itself. It then adds one to the Coins total kept in
 * PlayerPrefs, shows the new total in both coin text displays and raises CurrentCoins on the Start
 * object's Ach_manager. Start must have found those four objects by name before any pickup
 * happens.
 */
using System;

public class CoinManager : UnityEngine.MonoBehaviour
{
	public int CurrentCoins;
	public UnityEngine.GameObject StartTag;
	public UnityEngine.GameObject CoinsDisplay;
	public UnityEngine.GameObject CoinsDisplay2;
	public UnityEngine.GameObject CoinSound;
	public virtual void Start()
	{
		StartTag = UnityEngine.GameObject.Find("Start");
		CoinsDisplay = UnityEngine.GameObject.Find("CoinsDisplay");
		CoinsDisplay2 = UnityEngine.GameObject.Find("CoinsDisplay2");
		CoinSound = UnityEngine.GameObject.Find("CoinSound");
	}
	public virtual void OnTriggerEnter2D(UnityEngine.Collider2D coll)
	{
		if (!coll.gameObject.tag.Equals("Player") && !coll.gameObject.tag.Equals("PlayerShield"))
		{
			return;
		}
		CoinSound.GetComponent<UnityEngine.AudioSource>().Play();
		// Destroy takes effect at the end of the frame, so the steps below still run.
		UnityEngine.Object.Destroy(gameObject);
		CurrentCoins = UnityEngine.PlayerPrefs.GetInt("Coins");
		CurrentCoins++;
		UnityEngine.PlayerPrefs.SetInt("Coins", CurrentCoins);
		((UnityEngine.UI.Text)CoinsDisplay.GetComponent(typeof(UnityEngine.UI.Text))).text = Convert.ToString(CurrentCoins);
		((UnityEngine.UI.Text)CoinsDisplay2.GetComponent(typeof(UnityEngine.UI.Text))).text = Convert.ToString(CurrentCoins);
		((Ach_manager)StartTag.GetComponent(typeof(Ach_manager))).CurrentCoins = ((Ach_manager)StartTag.GetComponent(typeof(Ach_manager))).CurrentCoins + 1;
	}
	public virtual void Main()
	{
	}
}
