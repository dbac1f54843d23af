/*
 * Button that spends 5000 coins on the Hog power. When a click is released over it, it reads the
 * stored Coins total. If there are enough coins, it deducts 5000, saves the total, refreshes both
 * coin displays, sets PlayerGone.ad to 2 and calls SetHog. Otherwise it only shows the
 * not-enough-coins popup.
 */
using System;

public class HogToLife : UnityEngine.MonoBehaviour
{
	public int CurrentCoins;
	public UnityEngine.GameObject notEnoughCoinsPopup;
	public virtual void OnMouseUpAsButton()
	{
		CurrentCoins = UnityEngine.PlayerPrefs.GetInt("Coins");
		if (CurrentCoins >= 5000)
		{
			CurrentCoins -= 5000;
			UnityEngine.PlayerPrefs.SetInt("Coins", CurrentCoins);
			((UnityEngine.UI.Text)UnityEngine.GameObject.Find("CoinsDisplay").GetComponent(typeof(UnityEngine.UI.Text))).text = Convert.ToString(CurrentCoins);
			((UnityEngine.UI.Text)UnityEngine.GameObject.Find("CoinsDisplay2").GetComponent(typeof(UnityEngine.UI.Text))).text = Convert.ToString(CurrentCoins);
			((PlayerGone)UnityEngine.GameObject.Find("Player").GetComponent(typeof(PlayerGone))).ad = 2;
			((SuperpowerManager)UnityEngine.GameObject.Find("Player").GetComponent(typeof(SuperpowerManager))).SetHog();
		}
		else
		{
			notEnoughCoinsPopup.SetActive(true);
		}
	}
	public virtual void Main()
	{
	}
}
