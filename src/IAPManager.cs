/*
 * The game's side of the store: initialises it with the CCAssets catalogue at Start, gives coins
 * and buys characters.
 */
using Soomla.Store;
using UnityEngine;

public class IAPManager : MonoBehaviour
{
	public static IAPManager Instance;

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		SoomlaStore.Initialize(new CCAssets());
	}

	public void GetCurrency(int amount)
	{
		StoreInventory.GiveItem(CCAssets.CC_CURRENCY_ITEM_ID, amount);
	}

	public bool IsCharacterInInventory(string key)
	{
		return StoreInventory.GetItemBalance(key) > 0;
	}

	public void BuyCharacter(string key)
	{
		StoreInventory.BuyItem(key);
	}
}
