/*
 * Button that spends 500 coins from the PlayerPrefs Coins total on a random bonus. With enough
 * coins it sets SubBox_2's local x to 20, draws the bonus with GetLuckyNumber and writes a
 * congratulation to desc_2. It then stores the net total and refreshes both coin displays. Below
 * 500 coins it only shows the not-enough-coins popup.
 */
using Boo.Lang.Runtime;
using System;

public class LuckyTicket : UnityEngine.MonoBehaviour
{
	public int CurrentCoins;
	public int LuckyNumber;
	public UnityEngine.GameObject notEnoughCoinsPopup;
	public virtual void OnMouseUpAsButton()
	{
		CurrentCoins = UnityEngine.PlayerPrefs.GetInt("Coins");
		if (CurrentCoins >= 500)
		{
			var boxPosition = UnityEngine.GameObject.Find("SubBox_2").transform.localPosition;
			boxPosition.x = 20;
			UnityEngine.GameObject.Find("SubBox_2").transform.localPosition = boxPosition;
			GetLuckyNumber();
			if (LuckyNumber == 1000000)
			{
				((UnityEngine.UI.Text)UnityEngine.GameObject.Find("desc_2").GetComponent(typeof(UnityEngine.UI.Text))).text = ("Congratulations! You are a millionaire!");
			}
			else
			{
				((UnityEngine.UI.Text)UnityEngine.GameObject.Find("desc_2").GetComponent(typeof(UnityEngine.UI.Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Congratulations! Your lucky bonus is: ", LuckyNumber), " coins");
			}
			// Cost and prize are applied together: with 800 coins and a roll of 970, the bonus is
			// 5000, leaving 800 - 500 + 5000 = 5300.
			CurrentCoins -= 500;
			CurrentCoins += LuckyNumber;
			UnityEngine.PlayerPrefs.SetInt("Coins", CurrentCoins);
			((UnityEngine.UI.Text)UnityEngine.GameObject.Find("CoinsDisplay").GetComponent(typeof(UnityEngine.UI.Text))).text = Convert.ToString(CurrentCoins);
			((UnityEngine.UI.Text)UnityEngine.GameObject.Find("CoinsDisplay2").GetComponent(typeof(UnityEngine.UI.Text))).text = Convert.ToString(CurrentCoins);
		}
		else
		{
			notEnoughCoinsPopup.SetActive(true);
		}
	}
	public virtual void GetLuckyNumber()
	{
		// Draws 0 to 1000 inclusive, 1001 outcomes: 0-665 pays 50, 666-849 pays 1000, 850-959 pays
		// 2000, 960-984 pays 5000, 985-989 pays 10000, 990-995 pays 20000 and 996-999 pays 50000.
		// Only 1000 pays 1000000, a 1 in 1001 chance.
		LuckyNumber = UnityEngine.Random.Range(0, 1001);
		if (LuckyNumber < 666)
		{
			LuckyNumber = 50;
		}
		else
		{
			if (LuckyNumber >= 666 && LuckyNumber < 1000)
			{
				// Each payout set in this chain lies outside 666 to 999, so no later check in the
				// chain matches again.
				if (LuckyNumber >= 666 && LuckyNumber < 850)
				{
					LuckyNumber = 1000;
				}
				if (LuckyNumber >= 850 && LuckyNumber < 960)
				{
					LuckyNumber = 2000;
				}
				if (LuckyNumber >= 960 && LuckyNumber < 985)
				{
					LuckyNumber = 5000;
				}
				if (LuckyNumber >= 985 && LuckyNumber < 990)
				{
					LuckyNumber = 10000;
				}
				if (LuckyNumber >= 990 && LuckyNumber < 996)
				{
					LuckyNumber = 20000;
				}
				if (LuckyNumber >= 996 && LuckyNumber < 1000)
				{
					LuckyNumber = 50000;
				}
			}
			else
			{
				LuckyNumber = 1000000;
			}
		}
	}
	public virtual void Main()
	{
	}
}
