/*
 * On click, asks IAPManager to buy qty coins, or logs an error if no manager exists.
 */
using UnityEngine;

public class OnPurchaseButtonPressed : MonoBehaviour {

	public int qty;

	void OnMouseUpAsButton(){
		if (IAPManager.Instance == null){
			Debug.Log("ERROR, IAP MANAGER IS NULL");
		}
		else{
	    	IAPManager.Instance.Purchase(qty);
		}
	}
}
