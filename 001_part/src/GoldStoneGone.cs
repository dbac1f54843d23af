/*
 * A stone hit by a collider tagged Smasher sets the StoneGone animator flag, then waits 0.05
 * seconds. It then adds CoinsWeight (20 by default) to the stored Coins total, updates the
 * CoinsDisplay text and destroys itself.
 */
using System.Collections;
using System;

public class GoldStoneGone : UnityEngine.MonoBehaviour
{
	public int CurrentCoins;
	public int CoinsWeight;
	public GoldStoneGone()
	{
		CoinsWeight = 20;
	}
	public virtual IEnumerator OnCollisionEnter2D(UnityEngine.Collision2D coll)
	{
		if (coll.gameObject.tag.Equals("Smasher"))
		{
			((UnityEngine.Animator)GetComponent(typeof(UnityEngine.Animator))).SetBool("StoneGone", true);
			// Because this handler returns IEnumerator, Unity runs it as a coroutine, so the wait
			// lets the animation start before the reward and removal.
			yield return new UnityEngine.WaitForSeconds(0.05f);
			CurrentCoins = UnityEngine.PlayerPrefs.GetInt("Coins");
			CurrentCoins += CoinsWeight;
			UnityEngine.PlayerPrefs.SetInt("Coins", CurrentCoins);
			((UnityEngine.UI.Text)UnityEngine.GameObject.Find("CoinsDisplay").GetComponent(typeof(UnityEngine.UI.Text))).text = Convert.ToString(CurrentCoins);
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	public virtual void Main()
	{
	}
}
