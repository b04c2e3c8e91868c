using UnityEngine;
using Billing;

/// <summary>
/// Buys the coin packs from the store. A paid pack is stored as "true" under the key that
/// ShopController.Update reads, which then adds its coins.
/// </summary>
public class InappPurchases : MonoBehaviour
{
	public void Purchase(string productId)
	{
		Store.Purchase(productId, OnPurchase);
	}

	void OnPurchase(string productId, bool paid)
	{
		if (!paid)
		{
			print("Purchase failed: " + productId);
			return;
		}
		if (productId == "android.test.purchased")
		{
			PlayerPrefs.SetString("Get_Coins", "true");
		}
		else if (productId == "coins_12_k")
		{
			PlayerPrefs.SetString("Get_sack", "true");
		}
		else if (productId == "coins_18_k")
		{
			PlayerPrefs.SetString("Get_chest", "true");
		}
		PlayerPrefs.Save();
	}
}
