/*
 * Stand-in for the Soomla store; its billing is not rebuilt. SoomlaStore.Initialize keeps the
 * catalogue and StoreInventory keeps the balances in PlayerPrefs. A price in coins
 * (PurchaseWithVirtualItem) is taken from the balance of its currency, the item is given and
 * StoreEvents.OnItemPurchased fires; too few coins buys nothing. A market price
 * (PurchaseWithMarket) goes to billing, which answers unpaid, so nothing is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public abstract class VirtualItem
	{
		public string Name;
		public string Description;
		public string ItemId;

		protected VirtualItem(string name, string description, string itemId)
		{
			Name = name;
			Description = description;
			ItemId = itemId;
		}
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId)
		{
		}
	}

	public abstract class PurchasableVirtualItem : VirtualItem
	{
		public PurchaseType PurchaseType;

		protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId)
		{
			PurchaseType = purchaseType;
		}
	}

	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		public int CurrencyAmount;
		public string CurrencyItemId;

		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType)
		{
			CurrencyAmount = currencyAmount;
			CurrencyItemId = currencyItemId;
		}
	}

	public abstract class VirtualGood : PurchasableVirtualItem
	{
		protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType)
		{
		}
	}

	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType)
		{
		}
	}

	public class VirtualCategory
	{
		public string Name;
		public List<string> GoodItemIds;

		public VirtualCategory(string name, List<string> goodItemIds)
		{
			Name = name;
			GoodItemIds = goodItemIds;
		}
	}

	public abstract class PurchaseType
	{
		internal abstract bool Pay();
	}

	public class PurchaseWithMarket : PurchaseType
	{
		public string ProductId;
		public double Price;

		public PurchaseWithMarket(string productId, double price)
		{
			ProductId = productId;
			Price = price;
		}

		internal override bool Pay()
		{
			Debug.Log(string.Format("Billing: {0} for {1} unpaid", ProductId, Price));
			return false;
		}
	}

	public class PurchaseWithVirtualItem : PurchaseType
	{
		public string TargetItemId;
		public int Amount;

		public PurchaseWithVirtualItem(string targetItemId, int amount)
		{
			TargetItemId = targetItemId;
			Amount = amount;
		}

		internal override bool Pay()
		{
			// Too few coins logs and returns false here, while Soomla throws
			// InsufficientFundsException.
			if (StoreInventory.GetItemBalance(TargetItemId) < Amount)
			{
				Debug.Log(string.Format("Not enough {0}: {1} needed", TargetItemId, Amount));
				return false;
			}
			StoreInventory.GiveItem(TargetItemId, -Amount);
			return true;
		}
	}

	public static class StoreEvents
	{
		public static Action<PurchasableVirtualItem, string> OnItemPurchased = delegate { };
	}

	public static class SoomlaStore
	{
		internal static Dictionary<string, VirtualItem> items = new Dictionary<string, VirtualItem>();

		public static void Initialize(IStoreAssets assets)
		{
			items = assets.GetCurrencies().Concat<VirtualItem>(assets.GetGoods()).Concat(assets.GetCurrencyPacks()).ToDictionary(item => item.ItemId);
		}
	}

	public static class StoreInventory
	{
		/// <summary>
		/// An unknown item id reads as balance 0 here, where Soomla throws
		/// VirtualItemNotFoundException.
		/// </summary>
		public static int GetItemBalance(string itemId)
		{
			return PlayerPrefs.GetInt("soomla.balance." + itemId);
		}

		/// <summary>A coin pack gives its coins; any other item adds amount to its own balance.</summary>
		public static void GiveItem(string itemId, int amount)
		{
			// No balance-changed events fire here, unlike Soomla. An unknown id throws
			// KeyNotFoundException from the dictionary.
			VirtualCurrencyPack pack = SoomlaStore.items[itemId] as VirtualCurrencyPack;
			if (pack != null)
				GiveItem(pack.CurrencyItemId, pack.CurrencyAmount * amount);
			else
				PlayerPrefs.SetInt("soomla.balance." + itemId, GetItemBalance(itemId) + amount);
		}

		public static void BuyItem(string itemId)
		{
			PurchasableVirtualItem item = (PurchasableVirtualItem)SoomlaStore.items[itemId];
			if (!item.PurchaseType.Pay())
				return;
			GiveItem(itemId, 1);
			StoreEvents.OnItemPurchased(item, "");
		}
	}
}
