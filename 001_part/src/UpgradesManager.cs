/*
 * Runs a shop for four upgrades, each with a level saved in PlayerPrefs that SetUpgrades
 * recognises only at 4, 6, 8 and 10. Start loads the coin total and levels and looks up the scene
 * objects by name. SetUpgrades then turns each level into a bar width, a shown price and the price
 * the next purchase costs. The four Upgrade methods share one pattern: compare coins with that
 * price, spend and save, raise the level by 2 and call SetUpgrades again so the bar and price
 * follow.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class UpgradesManager : MonoBehaviour
{

    /// <summary>
    /// Coin balance mirrored to the "Coins" PlayerPrefs key; each successful purchase writes it
    /// back at once.
    /// </summary>
    public int CurrentCoins;
	public GameObject CoinsDisplay;
	public GameObject FreezeBar;
	public GameObject ShieldBar;
	public GameObject SmashBar;
	public GameObject HogBar;
	
	public GameObject Upgrade_freeze;
	public GameObject Upgrade_shield;
	public GameObject Upgrade_smash;
	public GameObject Upgrade_hog;
	public GameObject Freeze_price;
    public GameObject Shield_price;
    public GameObject Smash_price;
    public GameObject Hog_price;

    /// <summary>
    /// Stored upgrade levels; each purchase adds 2, so a level steps 4, 6, 8, 10.
    /// </summary>
    public int FreezeTime;
    public int ShieldTime;
    public int SmashTime;
    public int HogTime;

    /// <summary>
    /// Tier prices per upgrade: the first is charged at level 4, the second at 6, the third at 8.
    /// </summary>
    public int Freeze_first = 5000;
    public int Freeze_second = 10000;
    public int Freeze_third = 15000;
    public int Shield_first = 5000;
    public int Shield_second = 10000;
    public int Shield_third = 15000;
    public int Smash_first = 5000;
    public int Smash_second = 15000;
    public int Smash_third = 15000;
    public int Hog_first = 5000;
    public int Hog_second = 15000;
    public int Hog_third = 15000;
    /// <summary>
    /// Price the next purchase charges, copied from a tier price by SetUpgrades; it is left
    /// unchanged when the level is not 4, 6 or 8.
    /// </summary>
    public int Freeze_current;
    public int Shield_current;
    public int Smash_current;
    public int Hog_current;
    /// <summary>
    /// Shown by any Upgrade method when the balance is below the price.
    /// </summary>
    public GameObject Popup;

	// Use this for initialization
	public virtual void Start () {
	    // PlayerPrefs.GetInt returns 0 for a key never saved, so a first run starts with no coins.
	    CurrentCoins = PlayerPrefs.GetInt ("Coins");
        // GameObject.Find only sees active objects with that exact name; a missing one leaves a
        // null reference that fails later, when SetUpgrades or a purchase uses it.
        CoinsDisplay = GameObject.Find("CoinsDisplay");
		FreezeBar = GameObject.Find("FreezeBar");
		ShieldBar = GameObject.Find("ShieldBar");
		SmashBar = GameObject.Find("SmashBar");
		HogBar = GameObject.Find("HogBar");		
		Upgrade_freeze = GameObject.Find("Upgrade_freeze");
		Upgrade_shield = GameObject.Find("Upgrade_shield");
		Upgrade_smash = GameObject.Find("Upgrade_smash");
		Upgrade_hog = GameObject.Find("Upgrade_hog");

        Freeze_price = GameObject.Find("Freeze_price");
        Shield_price = GameObject.Find("Shield_price");
        Smash_price = GameObject.Find("Smash_price");
        Hog_price = GameObject.Find("Hog_price");

        // Levels must be read before SetUpgrades runs, since it picks bar width and price from
        // them; an unsaved key reads as 0, which matches no branch.
        FreezeTime = PlayerPrefs.GetInt ("Freeze");
        ShieldTime = PlayerPrefs.GetInt ("Shield");
        SmashTime = PlayerPrefs.GetInt ("Smash");
        HogTime = PlayerPrefs.GetInt ("Hog");

        SetUpgrades ();	

	}
	
	// Update is called once per frame
	public virtual void Update () {
	}
	
	/// <summary>
	/// Maps each level to a bar width that grows by about 0.58 per step (0.58, 1.16, 1.74, 2.30)
	/// and, below level 10, shows and records the next price. At level 10 the bar is widest, the
	/// upgrade button is hidden and no new price is set. Each branch edits a copy of localScale
	/// because it is a struct that must be assigned back whole.
	/// </summary>
	public virtual void SetUpgrades () {
		if (FreezeTime == 4) {
			var scale = FreezeBar.transform.localScale;
			scale.x = 0.58f;
			FreezeBar.transform.localScale = scale;
		    ((Text)Freeze_price.GetComponent (typeof(Text))).text = Freeze_first.ToString();
            Freeze_current = Freeze_first;
        }
		if (FreezeTime == 6) {
			var scale = FreezeBar.transform.localScale;
			scale.x = 1.16f;
			FreezeBar.transform.localScale = scale;
		    ((Text)Freeze_price.GetComponent (typeof(Text))).text = Freeze_second.ToString();
            Freeze_current = Freeze_second;
        }
		if (FreezeTime == 8) {
			var scale = FreezeBar.transform.localScale;
			scale.x = 1.74f;
			FreezeBar.transform.localScale = scale;
		    ((Text)Freeze_price.GetComponent (typeof(Text))).text = Freeze_third.ToString();
            Freeze_current = Freeze_third;
        }
		if (FreezeTime == 10) {
			var scale = FreezeBar.transform.localScale;
			scale.x = 2.30f;
			FreezeBar.transform.localScale = scale;
			Upgrade_freeze.SetActive(false);		
		}

		if (ShieldTime == 4) {
			var scale = ShieldBar.transform.localScale;
			scale.x = 0.58f;
			ShieldBar.transform.localScale = scale;		
		    ((Text)Shield_price.GetComponent (typeof(Text))).text = Shield_first.ToString();
            Shield_current = Shield_first;
        }
		if (ShieldTime == 6) {
			var scale = ShieldBar.transform.localScale;
			scale.x = 1.16f;
			ShieldBar.transform.localScale = scale;
		    ((Text)Shield_price.GetComponent (typeof(Text))).text = Shield_second.ToString();
            Shield_current = Shield_second;
        }
		if (ShieldTime == 8) {
			var scale = ShieldBar.transform.localScale;
			scale.x = 1.74f;
			ShieldBar.transform.localScale = scale;
		    ((Text)Shield_price.GetComponent (typeof(Text))).text = Shield_third.ToString();
            Shield_current = Shield_third;
        }
		if (ShieldTime == 10) {
			var scale = ShieldBar.transform.localScale;
			scale.x = 2.30f;
			ShieldBar.transform.localScale = scale;
			Upgrade_shield.SetActive(false);
		}

		if (SmashTime == 4) {
			var scale = SmashBar.transform.localScale;
			scale.x = 0.58f;
			SmashBar.transform.localScale = scale;
		    ((Text)Smash_price.GetComponent (typeof(Text))).text = Smash_first.ToString();
            Smash_current = Smash_first;
        }
		if (SmashTime == 6) {
			var scale = SmashBar.transform.localScale;
			scale.x = 1.16f;
			SmashBar.transform.localScale = scale;		
		    ((Text)Smash_price.GetComponent (typeof(Text))).text = Smash_second.ToString();
            Smash_current = Smash_second;
        }
		if (SmashTime == 8) {
			var scale = SmashBar.transform.localScale;
			scale.x = 1.74f;
			SmashBar.transform.localScale = scale;		
		    ((Text)Smash_price.GetComponent (typeof(Text))).text = Smash_third.ToString();
            Smash_current = Smash_third;
        }
		if (SmashTime == 10) {
			var scale = SmashBar.transform.localScale;
			scale.x = 2.30f;
			SmashBar.transform.localScale = scale;
			Upgrade_smash.SetActive(false);
		}

		if (HogTime == 4) {
			var scale = HogBar.transform.localScale;
			scale.x = 0.58f;
			HogBar.transform.localScale = scale;
		    ((Text)Hog_price.GetComponent (typeof(Text))).text = Hog_first.ToString();
            Hog_current = Hog_first;
        }
		if (HogTime == 6) {
			var scale = HogBar.transform.localScale;
			scale.x = 1.16f;
			HogBar.transform.localScale = scale;
		    ((Text)Hog_price.GetComponent (typeof(Text))).text = Hog_second.ToString();
            Hog_current = Hog_second;
        }
		if (HogTime == 8) {
			var scale = HogBar.transform.localScale;
			scale.x = 1.74f;
			HogBar.transform.localScale = scale;		
		    ((Text)Hog_price.GetComponent (typeof(Text))).text = Hog_third.ToString();
            Hog_current = Hog_third;
        }
		if (HogTime == 10) {
			var scale = HogBar.transform.localScale;
			scale.x = 2.30f;
			HogBar.transform.localScale = scale;
			Upgrade_hog.SetActive(false);			
		}


	}

	/// <summary>
	/// Example: level 6, 12000 coins and price 10000 leave 2000 coins and level 8, and SetUpgrades
	/// then shows and charges the third price, 15000. Coins are spent and saved before the level
	/// check.
	/// </summary>
	public virtual void UpgradeFreeze() {	
        if (CurrentCoins >= Freeze_current)
        {
            CurrentCoins -= Freeze_current;
            PlayerPrefs.SetInt("Coins", CurrentCoins);
            ((Text)CoinsDisplay.GetComponent(typeof(Text))).text = CurrentCoins.ToString();
            // The 8 limit caps the level at 10, the last value SetUpgrades recognises.
            if (FreezeTime <= 8)
            {
                FreezeTime += 2;
                PlayerPrefs.SetInt("Freeze", FreezeTime);
                SetUpgrades();
            }
        }
        else Popup.SetActive(true);
    }
	
	/// <summary>
	/// Same steps as UpgradeFreeze, using the shield price, level and "Shield" key.
	/// </summary>
	public virtual void UpgradeShield() {
        if (CurrentCoins >= Shield_current)
        {
            CurrentCoins -= Shield_current;
            PlayerPrefs.SetInt("Coins", CurrentCoins);
            ((Text)CoinsDisplay.GetComponent(typeof(Text))).text = CurrentCoins.ToString();
            if (ShieldTime <= 8)
            {
                ShieldTime += 2;
                PlayerPrefs.SetInt("Shield", ShieldTime);
                SetUpgrades();
            }
        }
        else Popup.SetActive(true);
    }
	/// <summary>
	/// Same steps as UpgradeFreeze, using the smash price, level and "Smash" key.
	/// </summary>
	public virtual void UpgradeSmash() {
        if (CurrentCoins >= Smash_current)
        {
            CurrentCoins -= Smash_current;
            PlayerPrefs.SetInt("Coins", CurrentCoins);
            ((Text)CoinsDisplay.GetComponent(typeof(Text))).text = CurrentCoins.ToString();
            if (SmashTime <= 8)
            {
                SmashTime += 2;
                PlayerPrefs.SetInt("Smash", SmashTime);
                SetUpgrades();
            }
        }
        else Popup.SetActive(true);
    }
	/// <summary>
	/// Same steps as UpgradeFreeze, using the hog price, level and "Hog" key.
	/// </summary>
	public virtual void UpgradeHog() {
        if (CurrentCoins >= Hog_current)
        {
            CurrentCoins -= Hog_current;
            PlayerPrefs.SetInt("Coins", CurrentCoins);
            ((Text)CoinsDisplay.GetComponent(typeof(Text))).text = CurrentCoins.ToString();
            if (HogTime <= 8)
            {
                HogTime += 2;
                PlayerPrefs.SetInt("Hog", HogTime);
                SetUpgrades();
            }
        }
        else Popup.SetActive(true);
    }

}
