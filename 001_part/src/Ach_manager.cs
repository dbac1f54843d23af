/*
 * Tracks per-game statistics and a saved games-played count, and unlocks forty achievements when
 * their thresholds are crossed. Start loads GamesPlayed from PlayerPrefs, increments it and saves
 * it, and every fifth game after game fifteen asks the Ads object to show or refresh a fullscreen
 * ad. Update then checks each achievement every frame against the public Current counters, which
 * nothing in this class assigns. BonusCoins reads CurrentCoins from this same component. An
 * unlocked achievement is latched in its AchN field for this instance and stored under key Ach_N
 * in PlayerPrefs. The gold message on the Title object appears only when that key is first
 * created.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Math = System.Math;

[Serializable]
public class Ach_manager : MonoBehaviour {
	/// <summary>
	/// Object named Title in the scene, looked up in Start. Update calls SetGold on its
	/// MessagesColors component, so Start must run before any achievement can show a message.
	/// </summary>
	public GameObject Title;
	/// <summary>
	/// Total games started across sessions, kept in PlayerPrefs under GamesPlayed; once Start has
	/// run it already includes the current game.
	/// </summary>
	public int GamesPlayed ;
	/// <summary>
	/// Per-game counters that Update compares against time, meter, coin, superpower and hog
	/// thresholds. Nothing in this class assigns them, so they stay at their default of zero until
	/// set from outside.
	/// </summary>
	public int CurrentTime ;
	public int CurrentCoins;
	public int CurrentSuperpowers;
	public int CurrentMeters ;
	public int CurrentHogs ;
	/// <summary>
	/// Ach1 to Ach40 start as null and are set to a boxed 1 once their condition holds. Update
	/// compares them to 1 through the Boo runtime equality, so null or any other value counts as
	/// not yet handled.
	/// </summary>
	public object Ach1 ;
	public object Ach2 ;
	public object Ach3 ;
	public object Ach4 ;
	public object Ach5 ;
	public object Ach6 ;
	public object Ach7 ;
	public object Ach8 ;
	public object Ach9 ;
	public object Ach10 ;
	public object Ach11 ;
	public object Ach12 ;
	public object Ach13 ;
	public object Ach14 ;
	public object Ach15 ;
	public object Ach16 ;
	public object Ach17 ;
	public object Ach18 ;
	public object Ach19 ;
	public object Ach20 ;
	public object Ach21 ;
	public object Ach22 ;
	public object Ach23 ;
	public object Ach24 ;
	public object Ach25 ;
	public object Ach26 ;
	public object Ach27 ;
	public object Ach28 ;
	public object Ach29 ;
	public object Ach30 ;
	public object Ach31 ;
	public object Ach32 ;
	public object Ach33 ;
	public object Ach34 ;
	public object Ach35 ;
	public object Ach36 ;
	public object Ach37 ;
	public object Ach38 ;
	public object Ach39 ;
	public object Ach40 ;
	public Ach_manager (){
	}
	
	public virtual void  Awake (){
			}
	
	public virtual void  Start (){
		// Every unlock uses this reference, so an object named Title must exist in the scene when
		// Start runs.
		Title = GameObject.Find("Title");
		// GetInt returns 0 when the key is absent, so the very first game becomes 1 after the
		// increment.
		GamesPlayed = PlayerPrefs.GetInt("GamesPlayed");
		GamesPlayed ++;
		PlayerPrefs.SetInt("GamesPlayed",GamesPlayed );
		// Ads begin after game 15 and follow a five-game cycle: the game just before a multiple of
		// five refreshes the ad, and the multiple itself shows it. For example, 19 refreshes, 20
		// shows, 24 refreshes and 25 shows, while games 1 to 15 never touch Ads. The component is
		// found by its string name and driven with SendMessage.
		if (GamesPlayed  > 15 && GamesPlayed  % (5) == 0)
			GameObject.Find("Ads").GetComponent("GoogleMobileAdsScript").SendMessage("ShowFullscreenAd");
		else if (GamesPlayed  > 15 && GamesPlayed  % (5) == 4)
			GameObject.Find("Ads").GetComponent("GoogleMobileAdsScript").SendMessage("RefreshFullscreenAd");
	}
	
	/// <summary>
	/// Runs every frame and tests all forty conditions in order, so one frame can unlock several
	/// achievements. For example, CurrentMeters of 600 satisfies Ach9, Ach10 and Ach11 together,
	/// and each shows its own message.
	/// </summary>
	public virtual void  Update (){
		// Games-played achievements also need CurrentTime above 10, so they fire only after the
		// current game has run that long, not at the moment Start counts it.
		if (!RuntimeServices.EqualityOperator(Ach1, 1) && (GamesPlayed  >= 1 && CurrentTime  > 10))
		{
			// The in-memory latch is set even when the PlayerPrefs key already exists. An
			// achievement earned in an earlier session therefore stops being checked after its
			// first match, without showing its message again.
			Ach1 = 1;
			// PlayerPrefs key Ach_N is the lasting record of the unlock; CheckForAch reads the
			// same keys to mark list entries as Achieved.
			if (!PlayerPrefs.HasKey("Ach_1"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Sloth","Achievement unlocked! Play at least one game.");
				PlayerPrefs.SetInt("Ach_1",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach2, 1) && (GamesPlayed  >= 10 && CurrentTime  > 10))
		{
			Ach2 = 1;
			if (!PlayerPrefs.HasKey("Ach_2"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Cub","Achievement unlocked! Play at least ten games.");
				PlayerPrefs.SetInt("Ach_2",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach3, 1) && (GamesPlayed  >= 100 && CurrentTime  > 10))
		{
			Ach3 = 1;
			if (!PlayerPrefs.HasKey("Ach_3"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("100 times thank you","Achievement unlocked! Play at least 100 games.");
				PlayerPrefs.SetInt("Ach_3",1);
			}
		}
		// From Ach4 on, the messages drop the unlocked prefix, but the unlock steps are the same.
		if (!RuntimeServices.EqualityOperator(Ach4, 1) && (GamesPlayed  >= 200 && CurrentTime  > 10))
		{
			Ach4 = 1;
			if (!PlayerPrefs.HasKey("Ach_4"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Professional","Play more than 200 games.");
				PlayerPrefs.SetInt("Ach_4",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach5, 1) && (GamesPlayed  >= 500 && CurrentTime  > 10))
		{
			Ach5 = 1;
			if (!PlayerPrefs.HasKey("Ach_5"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Golden 500","Play more than 500 games.");
				PlayerPrefs.SetInt("Ach_5",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach6, 1) && (GamesPlayed  >= 1000 && CurrentTime  > 10))
		{
			Ach6 = 1;
			if (!PlayerPrefs.HasKey("Ach_6"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("One k","Play more than 1.000 games.");
				PlayerPrefs.SetInt("Ach_6",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach7, 1) && (GamesPlayed  >= 5000 && CurrentTime  > 10))
		{
			Ach7 = 1;
			if (!PlayerPrefs.HasKey("Ach_7"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("WOW","Play more than 5.000 games.");
				PlayerPrefs.SetInt("Ach_7",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach8, 1) && (GamesPlayed  >= 10000 && CurrentTime  > 10))
		{
			Ach8 = 1;
			if (!PlayerPrefs.HasKey("Ach_8"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("The rare one","Play more than 10.000 games.");
				PlayerPrefs.SetInt("Ach_8",1);
			}
		}
		// Depth achievements use strict greater-than, so exactly 100 meters does not unlock Ach9
		// but 101 does.
		if (!RuntimeServices.EqualityOperator(Ach9, 1) && (CurrentMeters  > 100))
		{
			Ach9 = 1;
			if (!PlayerPrefs.HasKey("Ach_9"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Long way to go","Drop under 100 meters.");
				PlayerPrefs.SetInt("Ach_9",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach10, 1) && (CurrentMeters  > 250))
		{
			Ach10 = 1;
			if (!PlayerPrefs.HasKey("Ach_10"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Getting better","Drop under 250 meters.");
				PlayerPrefs.SetInt("Ach_10",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach11, 1) && (CurrentMeters  > 500))
		{
			Ach11 = 1;
			if (!PlayerPrefs.HasKey("Ach_11"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("500 meters club","Drop under 500 meters.");
				PlayerPrefs.SetInt("Ach_11",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach12, 1) && (CurrentMeters  > 1000))
		{
			Ach12 = 1;
			if (!PlayerPrefs.HasKey("Ach_12"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("No way back","Drop under 1.000 meters.");
				PlayerPrefs.SetInt("Ach_12",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach13, 1) && (CurrentMeters  > 1500))
		{
			Ach13 = 1;
			if (!PlayerPrefs.HasKey("Ach_13"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Runner","Drop under 1.500 meters.");
				PlayerPrefs.SetInt("Ach_13",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach14, 1) && (CurrentMeters  > 2000))
		{
			Ach14 = 1;
			if (!PlayerPrefs.HasKey("Ach_14"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("No light","Drop under 2.000 meters.");
				PlayerPrefs.SetInt("Ach_14",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach15, 1) && (CurrentMeters  > 3000))
		{
			Ach15 = 1;
			if (!PlayerPrefs.HasKey("Ach_15"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Madness","Drop under 3.000 meters.");
				PlayerPrefs.SetInt("Ach_15",1);
			}
		}
		// Speed achievements need the depth and the time limit to hold in the same frame. For
		// example, 260 meters at time 39 unlocks Ach16, but at time 40 it does not, and later
		// frames only add time.
		if (!RuntimeServices.EqualityOperator(Ach16, 1) && (CurrentMeters  > 250 && CurrentTime  < 40))
		{
			Ach16 = 1;
			if (!PlayerPrefs.HasKey("Ach_16"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Beginner","Drop 250 meters under 40 seconds.");
				PlayerPrefs.SetInt("Ach_16",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach17, 1) && (CurrentMeters  > 500 && CurrentTime  < 60))
		{
			Ach17 = 1;
			if (!PlayerPrefs.HasKey("Ach_17"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Training","Drop 500 meters under 60 seconds.");
				PlayerPrefs.SetInt("Ach_17",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach18, 1) && (CurrentMeters  > 1000 && CurrentTime  < 120))
		{
			Ach18 = 1;
			if (!PlayerPrefs.HasKey("Ach_18"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Skilled","Drop 1.000 meters under 120 seconds.");
				PlayerPrefs.SetInt("Ach_18",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach19, 1) && (CurrentMeters  > 1500 && CurrentTime  < 150))
		{
			Ach19 = 1;
			if (!PlayerPrefs.HasKey("Ach_19"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Swyper","Drop 1.500 meters under 150 seconds.");
				PlayerPrefs.SetInt("Ach_19",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach20, 1) && (CurrentMeters  > 2000 && CurrentTime  < 200))
		{
			Ach20 = 1;
			if (!PlayerPrefs.HasKey("Ach_20"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Crazy","Drop 2.000 meters under 200 seconds.");
				PlayerPrefs.SetInt("Ach_20",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach21, 1) && (CurrentMeters  > 2500 && CurrentTime  < 250))
		{
			Ach21 = 1;
			if (!PlayerPrefs.HasKey("Ach_21"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Unbelievable","Drop 2.500 meters under 250 seconds.");
				PlayerPrefs.SetInt("Ach_21",1);
			}
		}
		// These need CurrentSuperpowers to still be zero when the depth is passed. Collecting a
		// superpower before that point rules them out unless the counter returns to zero.
		if (!RuntimeServices.EqualityOperator(Ach22, 1) && (CurrentMeters  > 250 && CurrentSuperpowers  == 0))
		{
			Ach22 = 1;
			if (!PlayerPrefs.HasKey("Ach_22"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("No help","Drop under 250 meters without superpowers.");
				PlayerPrefs.SetInt("Ach_22",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach23, 1) && (CurrentMeters  > 500 && CurrentSuperpowers  == 0))
		{
			Ach23 = 1;
			if (!PlayerPrefs.HasKey("Ach_23"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("On your own","Drop under 500 meters without superpowers.");
				PlayerPrefs.SetInt("Ach_23",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach24, 1) && (CurrentMeters  > 1000 && CurrentSuperpowers  == 0))
		{
			Ach24 = 1;
			if (!PlayerPrefs.HasKey("Ach_24"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Superpower crisis","Drop under 1.000 meters without superpowers.");
				PlayerPrefs.SetInt("Ach_24",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach25, 1) && (CurrentMeters  > 1500 && CurrentSuperpowers  == 0))
		{
			Ach25 = 1;
			if (!PlayerPrefs.HasKey("Ach_25"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Hard core","Drop under 1.500 meters without superpowers.");
				PlayerPrefs.SetInt("Ach_25",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach26, 1) && (CurrentMeters  > 3000 && CurrentSuperpowers  == 0))
		{
			Ach26 = 1;
			if (!PlayerPrefs.HasKey("Ach_26"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Superdrop","Drop under 3.000 meters without superpowers.");
				PlayerPrefs.SetInt("Ach_26",1);
			}
		}
		// Coin achievements read CurrentCoins, the same value BonusCoins divides by ten for its
		// bonus. The thresholds are strict, so exactly 300 coins does not count.
		if (!RuntimeServices.EqualityOperator(Ach27, 1) && (CurrentCoins  > 300))
		{
			Ach27 = 1;
			if (!PlayerPrefs.HasKey("Ach_27"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Collector","Collect 300 coins in one game.");
				PlayerPrefs.SetInt("Ach_27",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach28, 1) && (CurrentCoins  > 600))
		{
			Ach28 = 1;
			if (!PlayerPrefs.HasKey("Ach_28"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Nice catch","Collect 600 coins in one game.");
				PlayerPrefs.SetInt("Ach_28",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach29, 1) && (CurrentCoins  > 1000))
		{
			Ach29 = 1;
			if (!PlayerPrefs.HasKey("Ach_29"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Rich","Collect 1.000 coins in one game.");
				PlayerPrefs.SetInt("Ach_29",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach30, 1) && (CurrentCoins  > 1500))
		{
			Ach30 = 1;
			if (!PlayerPrefs.HasKey("Ach_30"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Golden","Collect 1.500 coins in one game.");
				PlayerPrefs.SetInt("Ach_30",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach31, 1) && (CurrentCoins  > 2000))
		{
			Ach31 = 1;
			if (!PlayerPrefs.HasKey("Ach_31"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Gold everywhere","Collect 2.000 coins in one game.");
				PlayerPrefs.SetInt("Ach_31",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach32, 1) && (CurrentCoins  > 3000))
		{
			Ach32 = 1;
			if (!PlayerPrefs.HasKey("Ach_32"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Gold expert","Collect 3.000 coins in one game.");
				PlayerPrefs.SetInt("Ach_32",1);
			}
		}
		// Hog achievements match exact counts: CurrentHogs must equal 1 or 2 on a frame when
		// Update runs.
		if (!RuntimeServices.EqualityOperator(Ach33, 1) && (CurrentHogs  == 1))
		{
			Ach33 = 1;
			if (!PlayerPrefs.HasKey("Ach_33"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Help from above","Collect one hand of god in one game.");
				PlayerPrefs.SetInt("Ach_33",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach34, 1) && (CurrentHogs  == 2))
		{
			Ach34 = 1;
			if (!PlayerPrefs.HasKey("Ach_34"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Lucky one","Collect two hand of gods in one game.");
				PlayerPrefs.SetInt("Ach_34",1);
			}
		}
		// Superpower achievements also match exact counts (1, 5, 10, 15, 20, 25). A counter read
		// as 4 on one frame and 6 on the next never equals 5, so Ach36 is not earned in that game.
		if (!RuntimeServices.EqualityOperator(Ach35, 1) && (CurrentSuperpowers  == 1))
		{
			Ach35 = 1;
			if (!PlayerPrefs.HasKey("Ach_35"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Superpower","Collect one superpower in one game.");
				PlayerPrefs.SetInt("Ach_35",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach36, 1) && (CurrentSuperpowers  == 5))
		{
			Ach36 = 1;
			if (!PlayerPrefs.HasKey("Ach_36"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Seeker","Collect 5 superpowers in one game.");
				PlayerPrefs.SetInt("Ach_36",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach37, 1) && (CurrentSuperpowers  == 10))
		{
			Ach37 = 1;
			if (!PlayerPrefs.HasKey("Ach_37"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Boss","Collect 10 superpowers in one game.");
				PlayerPrefs.SetInt("Ach_37",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach38, 1) && (CurrentSuperpowers  == 15))
		{
			Ach38 = 1;
			if (!PlayerPrefs.HasKey("Ach_38"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Superpower bite","Collect 15 superpowers in one game.");
				PlayerPrefs.SetInt("Ach_38",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach39, 1) && (CurrentSuperpowers  == 20))
		{
			Ach39 = 1;
			if (!PlayerPrefs.HasKey("Ach_39"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Elite","Collect 20 superpowers in one game.");
				PlayerPrefs.SetInt("Ach_39",1);
			}
		}
		if (!RuntimeServices.EqualityOperator(Ach40, 1) && (CurrentSuperpowers  == 25))
		{
			Ach40 = 1;
			if (!PlayerPrefs.HasKey("Ach_40"))
			{
				((MessagesColors)Title.GetComponent(typeof(MessagesColors))).SetGold("Upgrader","Collect 25 superpowers in one game.");
				PlayerPrefs.SetInt("Ach_40",1);
			}
		}
	}
	
	public virtual void  Main (){
	}
}
