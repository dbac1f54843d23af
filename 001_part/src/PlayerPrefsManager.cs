/*
 * Sets timeScale back to 1 and seeds saved values only when they are absent: four upgrade levels
 * at 4; record, coins and games played at 0; player state and State1 at 1. MaxAch is written as 40
 * every time, and PlayerGone divides by it.
 */
using UnityEngine;

[System.Serializable]
public class PlayerPrefsManager : MonoBehaviour {

	public virtual void Awake ()
	{
		Time.timeScale = 1;
		if(!PlayerPrefs.HasKey("Smash")) PlayerPrefs.SetInt("Smash", 4);
		if(!PlayerPrefs.HasKey("Freeze")) PlayerPrefs.SetInt("Freeze", 4);
		if(!PlayerPrefs.HasKey("Shield")) PlayerPrefs.SetInt("Shield", 4);
		if(!PlayerPrefs.HasKey("Hog")) PlayerPrefs.SetInt("Hog", 4);
		if(!PlayerPrefs.HasKey("RecordMeters")) PlayerPrefs.SetInt("RecordMeters", 0);
		if(!PlayerPrefs.HasKey("Coins")) PlayerPrefs.SetInt("Coins", 0);
		if(!PlayerPrefs.HasKey("GamesPlayed")) PlayerPrefs.SetInt("GamesPlayed", 0);
		PlayerPrefs.SetInt("MaxAch", 40);
		if(!PlayerPrefs.HasKey("PlayerState")) PlayerPrefs.SetInt("PlayerState", 1);
		if(!PlayerPrefs.HasKey("State1")) PlayerPrefs.SetInt("State1", 1);
	}
}
