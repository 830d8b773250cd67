/*
 * Checks the character store opened by the "store" command. Each swipe moves the focus one
 * character along, and ButtonBuy buys or selects the focused one. Coin prices are taken from the
 * currency balance, which tests fill through IAPManager.GetCurrency. Real-money items go to
 * billing, which logs them as unpaid.
 */
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class StoreTests : MenuTest
{
	static int Coins
	{
		get { return StoreInventory.GetItemBalance(CCAssets.CC_CURRENCY_ITEM_ID); }
	}

	static GameObject Focus
	{
		get { return Get<LoadCharacters>("Characters").objFocus; }
	}

	/// <summary>
	/// Each "swipe -80" moves the focus one step: one swipe reaches boy1, two reach boy 2.
	/// </summary>
	static void Swipes(int count)
	{
		for (int i = 0; i < count; i++)
			Run("swipe -80");
	}

	[Fact]
	public void BuyThenSelectACharacter()
	{
		// The starting focus cannot be bought, so the click only shows the "chooseAgain" message.
		Run("store", "click ButtonBuy");
		Assert.Equal("!", MsgBox.Instance.textTitle.text);
		Assert.Equal(MultiLangManager.Instance.GetTextWithTag("chooseAgain"), MsgBox.Instance.textMessage.text);

		// boy1 is bought with no coins and stays focused in the open store.
		Run("swipe -80", "click ButtonBuy");
		Assert.Equal(1, StoreInventory.GetItemBalance("boy1"));
		Assert.Equal("boy1", Focus.GetComponent<Renderer>().material.name);
		Assert.True(Engine.Find("StoreCharacters").activeSelf);

		// Clicking again on an owned character selects it, saves its name and closes the store
		// panels.
		Run("click ButtonBuy");
		Assert.Equal("boy1", PlayerPrefs.GetString("CurrentPlayerName"));
		Assert.True(PlayerManager.Instance.isPlayerChanged);
		Assert.False(Engine.Find("StoreCharacters").activeSelf);
		Assert.False(Engine.Find("BuyPanel").activeSelf);
		Assert.NotNull(Camera.main);

		Run("reload", "store");
		// After a reload the store focuses the saved character, whose object name has a space
		// where its item id does not.
		Assert.Equal("boy 1", Focus.name);
	}

	[Fact]
	public void CoinPriceIsPaidOnlyWhenThereAreEnoughCoins()
	{
		IAPManager.Instance.GetCurrency(10);
		Run("store");
		Swipes(2);
		Assert.Equal("boy 2", Focus.name);

		// Ten coins are not enough for boy2 and are not taken. With twenty, the purchase succeeds
		// and leaves 0.
		Run("click ButtonBuy");
		Assert.False(IAPManager.Instance.IsCharacterInInventory("boy2"));
		Assert.Equal(10, Coins);

		IAPManager.Instance.GetCurrency(10);
		Run("click ButtonBuy");
		Assert.True(IAPManager.Instance.IsCharacterInInventory("boy2"));
		Assert.Equal(0, Coins);
	}

	[Fact]
	public void RealMoneyCharacterGoesToBillingWhichAnswersUnpaid()
	{
		IAPManager.Instance.GetCurrency(100);
		Run("store");
		Swipes(4);
		Run("click ButtonBuy");

		Assert.False(IAPManager.Instance.IsCharacterInInventory(CCAssets.PRODUCT_ID_CHARACTER_BOY_ARTIST));
		Assert.Equal(100, Coins);
		Assert.Contains("Billing: wmfree_boyartist for 0.99 unpaid", Debug.lines);
	}

	[Fact]
	public void CatalogueHoldsDistinctCharactersAndPacksGoToBilling()
	{
		// Only ids containing "boy" or "girl" are counted. Matching 32 both before and after
		// Distinct shows there are no duplicates.
		string[] characters = new CCAssets().GetGoods().Select(g => g.ItemId).Where(id => id.Contains("boy") || id.Contains("girl")).ToArray();
		Assert.Equal(32, characters.Distinct().Count());
		Assert.Equal(32, characters.Length);

		// Packs go to billing as well, so neither coins nor the no-ads item are granted.
		StoreInventory.BuyItem(CCAssets.COIN5_PACK_PRODUCT_ID);
		StoreInventory.BuyItem(CCAssets.NO_ADS_LIFETIME_PRODUCT_ID);
		Assert.Equal(0, Coins);
		Assert.Equal(0, StoreInventory.GetItemBalance(CCAssets.NO_ADS_LIFETIME_PRODUCT_ID));
	}
}
