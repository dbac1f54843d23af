/*
 * Keeps one purchase manager alive across scene loads and turns a coin amount into a store SKU for
 * SmartIAP. The first instance becomes Instance and survives loads; any later copy destroys its
 * GameObject. The static previousScene is shared with IAPLink and IAPExitLink.
 */
using UnityEngine;
using System.Collections.Generic;

public class IAPManager : MonoBehaviour
{
	public static string
	purchase500sku = "com.templedrop.500c",
	purchase2000sku = "com.templedrop.2000c",
	purchase5000sku = "com.templedrop.5000c",
	purchase20000sku = "com.templedrop.20000c",
	purchase50000sku = "com.templedrop.50000c",
	purchase100000sku = "com.templedrop.100000c";

    public static IAPManager Instance;

    public static Dictionary<int, string> amountToSKU = new Dictionary<int, string>(){
        {500,purchase500sku},
        {2000,purchase2000sku},
        {5000,purchase5000sku},
        {20000,purchase20000sku},
        {50000,purchase50000sku},
        {100000,purchase100000sku},
    };

	public static string previousScene;

	void Awake(){
		if (Instance == null)
		{
			Instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else if (Instance != this)
		{
			Destroy(gameObject);
		}
	}
		
	/// <summary>
	/// qty must be a key of amountToSKU. For example, 500 maps to purchase500sku, while 7 throws
	/// KeyNotFoundException before any purchase starts.
	/// </summary>
	public void Purchase(int qty){
        Debug.Log("PURCHASING " + qty + " COINS");
        SmartIAP.Instance().Purchase(amountToSKU[qty]);
	}
}
