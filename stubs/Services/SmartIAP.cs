// Stand-in for the in-app billing plug-in (SmartIAP, SmartIAPAgent, SmartIAPReceipt,
// SmartIAPStoreType): no store is reached and nothing is paid. Every purchase fails for its sku;
// only a test's own call to CompletePurchase raises a completed purchase.
using System;

public enum SmartIAPStoreType { None }

public class SmartIAPReceipt
{
	public string sku, orderId, purchaseToken, packageName, originalJson, developerPayload, data;
	public long purchaseTime;
	public int purchaseState;
}

public class SmartIAP
{
	static SmartIAP instance;
	public static SmartIAP Instance() => instance ?? (instance = new SmartIAP());

	/// <summary>Unpaid: the store answers with a failed purchase.</summary>
	public void Purchase(string sku) => SmartIAPAgent.OnPurchaseFailed?.Invoke(sku, "unpaid: no billing service here");
}

public static class SmartIAPAgent
{
	public static Action<bool, string> OnBillingSupported, OnSubscriptionSupported;
	public static Action OnItemDataReady, OnCompletedTransactionsRestored;
	public static Action<string> OnItemDataFailed, OnOwnedItemReported, OnPurchaseCancelled, OnItemAlreadyOwned,
		OnPurchaseCancelledByStore, OnReceiptPosted, OnFailedToPostReceipt, OnCompletedTransactionsFailedToRestore;
	public static Action<SmartIAPReceipt> OnPurchaseCompleted;
	public static Action<string, string> OnPurchaseFailed;
	public static Action<SmartIAPStoreType> OnStoreDetected;

	/// <summary>For a test's own call only: the store reports a completed purchase of the sku.</summary>
	public static void CompletePurchase(string sku) => OnPurchaseCompleted?.Invoke(new SmartIAPReceipt { sku = sku });

	internal static void Reset()
	{
		OnBillingSupported = OnSubscriptionSupported = null;
		OnItemDataReady = OnCompletedTransactionsRestored = null;
		OnItemDataFailed = OnOwnedItemReported = OnPurchaseCancelled = OnItemAlreadyOwned = OnPurchaseCancelledByStore
			= OnReceiptPosted = OnFailedToPostReceipt = OnCompletedTransactionsFailedToRestore = null;
		OnPurchaseCompleted = null;
		OnPurchaseFailed = null;
		OnStoreDetected = null;
	}
}
