/*
 * Receives SmartIAP store events, and for a completed purchase it credits coins to the saved Coins
 * count and refreshes the coin labels on screen. One listener survives scene loads: the first
 * Awake claims a static flag and keeps its object, and any later copy destroys itself. Handlers
 * are attached to the static SmartIAPAgent events in OnEnable and removed in OnDisable, so only an
 * enabled listener receives callbacks. Every handler except OnPurchaseCompleted only logs, and
 * only while _debug is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class SmartIAPListener : MonoBehaviour
{
	/// <summary>
	/// This flag gates all logging. When it is false, every handler except OnPurchaseCompleted does
	/// nothing, and that one still credits coins.
	/// </summary>
	private bool _debug = true;
	/// <summary>
	/// The flag is static, so it outlives the first listener's scene. It is only ever set to true,
	/// so once set it stays set.
	/// </summary>
	private static bool _instanceFound = false;

//when using this plugin, register for events that you are interested in as below.
	private void Awake ()
	{
		// Destroy takes effect later in the frame, so the return keeps a duplicate from claiming
		// the flag or calling SmartIAP.
		if ( _instanceFound ) {
			Destroy ( gameObject );
			return;
		}

		_instanceFound = true;
		// The object persists across scene loads, so purchase callbacks that arrive after a scene
		// change still reach it.
		DontDestroyOnLoad (this);

		// The result is discarded, so any setup SmartIAP performs in Instance runs here, before
		// the first purchase.
		SmartIAP.Instance ();

	}




	/// <summary>
	/// Each subscription here has a matching removal in OnDisable; adding one without the other
	/// leaves a stale delegate on a static event.
	/// </summary>
	void OnEnable ()	{

		SmartIAPAgent.OnBillingSupported +=				OnBillingSupported;
		SmartIAPAgent.OnSubscriptionSupported +=		OnSubscriptionSupported;
		SmartIAPAgent.OnItemDataReady +=				OnItemDataReady;
		SmartIAPAgent.OnItemDataFailed +=				OnItemDataFailed;
		SmartIAPAgent.OnOwnedItemReported +=			OnOwnedItemReported;
		SmartIAPAgent.OnPurchaseCompleted +=			OnPurchaseCompleted;
		SmartIAPAgent.OnPurchaseFailed +=				OnPurchaseFailed;
		SmartIAPAgent.OnPurchaseCancelled +=			OnPurchaseCancelled;
		SmartIAPAgent.OnItemAlreadyOwned +=				OnItemAlreadyOwned;
		SmartIAPAgent.OnPurchaseCancelledByStore +=		OnPurchaseCancelledByStore;
		SmartIAPAgent.OnReceiptPosted +=				OnReceiptPosted;
		SmartIAPAgent.OnFailedToPostReceipt += 			OnFailedToPostReceipt;
		SmartIAPAgent.OnStoreDetected +=				OnStoreDetected;
		SmartIAPAgent.OnCompletedTransactionsRestored += 	OnCompletedTransactionsRestored;
		SmartIAPAgent.OnCompletedTransactionsFailedToRestore += OnCompletedTransactionsFailedToRestore;
	}





	void OnDisable ()	{

		SmartIAPAgent.OnBillingSupported -=				OnBillingSupported;
		SmartIAPAgent.OnSubscriptionSupported -=		OnSubscriptionSupported;
		SmartIAPAgent.OnItemDataReady -=				OnItemDataReady;
		SmartIAPAgent.OnItemDataFailed -=				OnItemDataFailed;
		SmartIAPAgent.OnOwnedItemReported -=			OnOwnedItemReported;
		SmartIAPAgent.OnPurchaseCompleted -=			OnPurchaseCompleted;
		SmartIAPAgent.OnPurchaseFailed -=				OnPurchaseFailed;
		SmartIAPAgent.OnPurchaseCancelled -=			OnPurchaseCancelled;
		SmartIAPAgent.OnItemAlreadyOwned -=				OnItemAlreadyOwned;
		SmartIAPAgent.OnPurchaseCancelledByStore -=		OnPurchaseCancelledByStore;
		SmartIAPAgent.OnReceiptPosted -=				OnReceiptPosted;
		SmartIAPAgent.OnFailedToPostReceipt -=			OnFailedToPostReceipt;
		SmartIAPAgent.OnStoreDetected -=				OnStoreDetected;
		SmartIAPAgent.OnCompletedTransactionsRestored -= 	OnCompletedTransactionsRestored;
		SmartIAPAgent.OnCompletedTransactionsFailedToRestore -= OnCompletedTransactionsFailedToRestore;

	}





	/// <summary>
	/// The flag and response come from the store plugin, and this handler only logs them.
	/// </summary>
	private void OnBillingSupported (bool supported, string response)	{

		if (_debug)
			Debug.Log (GetType () + " - OnBillingSupported: supported -> " + supported + ", response -> " + response);

	}





	private void OnSubscriptionSupported (bool supported, string response)	{

		if (_debug)
			Debug.Log (GetType () + " - OnSubscriptionSupported: supported -> " + supported + ", response -> " + response);

	}


	/// <summary>
	/// The detected store type is only logged; nothing here depends on it.
	/// </summary>
	private void OnStoreDetected (SmartIAPStoreType store)	{

		if (_debug)
			Debug.Log (GetType () + " - OnStoreDetected Fired. Detected Store -> " + store);

	}




	private void OnItemDataReady () {

		if (_debug)
			Debug.Log (GetType () + " - OnItemDataReady() Fired.");

	}

	private void OnItemDataFailed (string err) {

		if (_debug)
			Debug.Log (GetType () + " - OnItemDataFailed Fired. Err -> " + err);

	}





	private void OnOwnedItemReported (string sku)	{

		if (_debug)
			Debug.Log (GetType () + " - OnOwnedItemReported(" + sku + ") Fired.");

	}






	private void OnPurchaseCompleted (SmartIAPReceipt receipt)
	{

		if (_debug) {
			// The receipt is logged field by field before any coins are credited.
			Debug.Log (GetType () + " - OnPurchaseCompleted Fired.\n" +
				"{\n  sku -> " + receipt.sku + ", \n  purchaseTime -> " + receipt.purchaseTime + ", \n  orderId -> " + receipt.orderId + ", \n  purchaseToken -> " + receipt.purchaseToken +
				", \n  purchaseState -> " + receipt.purchaseState + ", \n  packageName -> " + receipt.packageName + ", \n  originalJson -> " + receipt.originalJson +
				", \n  developerPayload -> " + receipt.developerPayload + ", \n  data -> " + receipt.data + "\n}\n" );
		}

        // Maps the SKU back to a coin amount, mirroring IAPManager.amountToSKU, so the two must
        // change together. An unrecognised SKU leaves the amount at 0, and Coins is then rewritten
        // unchanged.
        int purchaseAmount = 0;
        if (receipt.sku == IAPManager.purchase500sku){
            purchaseAmount = 500;
        }
        else if(receipt.sku == IAPManager.purchase2000sku){
            purchaseAmount = 2000;
        }
        else if(receipt.sku == IAPManager.purchase5000sku){
            purchaseAmount = 5000;
        }
        else if(receipt.sku == IAPManager.purchase20000sku){
            purchaseAmount = 20000;
        }
        else if(receipt.sku == IAPManager.purchase50000sku){
            purchaseAmount = 50000;
        }
        else if(receipt.sku == IAPManager.purchase100000sku){
            purchaseAmount = 100000;
        }

        // Example: with Coins at 300, a receipt for purchase5000sku gives 5300. A missing Coins
        // key reads as 0.
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + purchaseAmount);
        // Labels are looked up by name every time because the current scene may hold either, both
        // or neither; any missing label is skipped.
        GameObject coinsDisplay = GameObject.Find("CoinsDisplay");
        if (coinsDisplay != null)
        {
            coinsDisplay.GetComponent<Text>().text = PlayerPrefs.GetInt("Coins").ToString();
        }
        GameObject coinsDisplay2 = GameObject.Find("CoinsDisplay2");
        if (coinsDisplay2 != null)
        {
            coinsDisplay2.GetComponent<Text>().text = PlayerPrefs.GetInt("Coins").ToString();
        }
    }






	/// <summary>
	/// Failures, cancellations and already-owned reports credit nothing; they are only logged.
	/// </summary>
	private void OnPurchaseFailed (string sku, string err)	{

		if (_debug)
			Debug.Log (GetType () + " - OnPurchaseFailed Fired. sku -> " + sku + ", err -> " + err);

	}






	private void OnPurchaseCancelled (string sku)	{

		if (_debug)
			Debug.Log (GetType () + " - OnPurchaseCancelled Fired. sku -> " + sku);

	}






	private void OnItemAlreadyOwned (string sku) {

		if (_debug)
			Debug.Log (GetType () + " - OnItemAlreadyOwned(" + sku + ") Fired.");

	}






	private void OnPurchaseCancelledByStore (string sku) 	{

		if (_debug)
			Debug.Log (GetType () + " - OnPurchaseCancelledByStore: sku -> " + sku);

	}






	/// <summary>
	/// Receipt posting results are only logged. Crediting does not wait for them, since
	/// OnPurchaseCompleted has already added the coins.
	/// </summary>
	private void OnReceiptPosted (string response) 	{

		if (_debug)
			Debug.Log (GetType () + " - OnReceiptPosted Fired. Server Response: " + response);

	}






	private void OnFailedToPostReceipt (string err) 	{

		if (_debug)
			Debug.Log (GetType () + " - OnFailedToPostReceipt Fired. Err: " + err);

	}


	/// <summary>
	/// Restore results are only logged, and no coins are granted on restore.
	/// </summary>
	private void OnCompletedTransactionsRestored ()	{

		if (_debug)
			Debug.Log (GetType () + " - OnCompletedTransactionsRestored() Fired.");

	}

	private void OnCompletedTransactionsFailedToRestore (string err)	{

		if (_debug)
			Debug.Log (GetType () + " - OnCompletedTransactionsFailedToRestore Fired. err -> " + err);

	}

}
