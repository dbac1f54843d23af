/*
 * On click, records the current scene for IAPExitLink, then loads InAppPurchases.
 */
using UnityEngine;

public class IAPLink : MonoBehaviour {

	void OnMouseUpAsButton(){
		IAPManager.previousScene = Application.loadedLevelName;
		Application.LoadLevel("InAppPurchases");
    }
		
}
