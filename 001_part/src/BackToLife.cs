/*
 * Lets the player spend 3000 saved coins to continue. The coin total in PlayerPrefs is reduced,
 * both coin displays are updated, and the Player's PlayerGone.ad is set to 2. With fewer coins, a
 * popup is shown instead.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Math = System.Math;

[Serializable]
public class BackToLife : MonoBehaviour {
	public int CurrentCoins;
	public GameObject notEnoughCoinsPopup;
	public BackToLife (){
	}
	public virtual void  OnMouseUpAsButton (){
		CurrentCoins = PlayerPrefs.GetInt("Coins");
		// A balance of exactly 3000 is enough and leaves 0.
		if (CurrentCoins >= 3000)
		{
			CurrentCoins -= 3000;
			PlayerPrefs.SetInt("Coins",CurrentCoins);
			((Text)GameObject.Find("CoinsDisplay").GetComponent(typeof(Text))).text = CurrentCoins.ToString();
			((Text)GameObject.Find("CoinsDisplay2").GetComponent(typeof(Text))).text = CurrentCoins.ToString();
			((PlayerGone)GameObject.Find("Player").GetComponent(typeof(PlayerGone))).ad = 2;
		}
		else
			notEnoughCoinsPopup.SetActive(true);
	}
	
	public virtual void  Main (){
	}
}
