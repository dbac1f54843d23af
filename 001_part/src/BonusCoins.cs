/*
 * Awards end-of-game bonus coins. OnMouseUpAsButton moves SubBox_1 to local x 20, grants a tenth
 * of the game's coins and shows the amount in desc_1. DoubleBonus grants the full coin count and
 * does not update that text. Both read game data through GetParameters, add the bonus to the Coins
 * total in PlayerPrefs and refresh both coin displays.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Math = System.Math;

[Serializable]
public class BonusCoins : MonoBehaviour {
	public int meters ;
	public int time ;
	public int coins ;
	public int Bonus ;
	public int CurrentCoins ;
	public BonusCoins (){
	}
	public virtual void  OnMouseUpAsButton (){
		Vector3 boxPosition = GameObject.Find("SubBox_1").transform.localPosition;
		boxPosition.x = 20;
		GameObject.Find("SubBox_1").transform.localPosition = boxPosition;
		Bonus = 0;
		GetParameters();
		// Integer division drops the remainder, so 357 coins give 35; a game whose time is under
		// 10 gives 0.
		Bonus = coins / (10);
		if (time  < 10)
			Bonus = 0;
		((Text)GameObject.Find("desc_1").GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Your bonus is: ", Bonus), " coins");
		CurrentCoins = PlayerPrefs.GetInt("Coins");
		CurrentCoins += Bonus;
		PlayerPrefs.SetInt("Coins",CurrentCoins);
		((Text)GameObject.Find("CoinsDisplay").GetComponent(typeof(Text))).text = CurrentCoins.ToString();
		((Text)GameObject.Find("CoinsDisplay2").GetComponent(typeof(Text))).text = CurrentCoins.ToString();
	}
	
	/// <summary>
	/// Reads meters from Header's MenuManager, time from Start's GameManager and coins from the
	/// Ach_manager on that same Start object. It must run before Bonus is computed.
	/// </summary>
	public virtual void  GetParameters (){
		meters = (int)((MenuManager)GameObject.Find("Header").GetComponent(typeof(MenuManager))).MaxMeters;
		time = ((GameManager)GameObject.Find("Start").GetComponent(typeof(GameManager))).TotalTimePlayed;
		coins = ((Ach_manager)GameObject.Find("Start").GetComponent(typeof(Ach_manager))).CurrentCoins;
	}
	
	public virtual void  DoubleBonus (){
		GetParameters();
		Bonus = coins;
		if (time  < 10)
			Bonus = 0;
		CurrentCoins = PlayerPrefs.GetInt("Coins");
		CurrentCoins += Bonus;
		PlayerPrefs.SetInt("Coins",CurrentCoins);
		Debug.Log(PlayerPrefs.GetInt("Coins"));
		((Text)GameObject.Find("CoinsDisplay").GetComponent(typeof(Text))).text = CurrentCoins.ToString();
		((Text)GameObject.Find("CoinsDisplay2").GetComponent(typeof(Text))).text = CurrentCoins.ToString();
	}
	
	public virtual void  Main (){
	}
}
