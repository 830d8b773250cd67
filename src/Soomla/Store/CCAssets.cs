/*
 * Defines the Soomla store catalogue: CCAssets implements IStoreAssets and returns one coin
 * currency, five coin packs, the goods and one category. Coin packs, ad removal and premium
 * characters are bought with real money through PurchaseWithMarket. The other characters cost
 * coins through PurchaseWithVirtualItem on currency_cc. Every good is a LifetimeVG, so each is
 * owned at most once.
 */
using Soomla;
using Soomla.Store;
using System.Collections.Generic;

namespace Soomla.Store
{
	/// <summary>
	/// Each getter builds a fresh array from the static fields below, so adding an item means
	/// defining its field and listing it in the matching getter.
	/// </summary>
	public class CCAssets : IStoreAssets
	{
	    /// <summary>
	    /// Asset version for Soomla; raise it when items change so that the store's saved metadata
	    /// is reloaded.
	    /// </summary>
	    public int GetVersion() {
			return 8;
		}
	    
	    /// <summary>
	    /// Coin packs and coin-priced characters refer to this currency by its id, currency_cc.
	    /// </summary>
	    public VirtualCurrency[] GetCurrencies() {
			return new VirtualCurrency[]{CC_CURRENCY};
		}
	    
	    /// <summary>
	    /// Holds the characters and ad removal. BuyChararcter reacts to a purchase only when the
	    /// item id contains boy or girl, which every character id here does.
	    /// </summary>
	    public VirtualGood[] GetGoods() {
			return new VirtualGood[]{NO_ADS_LTVG, CHARACTER_BOY_1, CHARACTER_BOY_2, CHARACTER_BOY_3, CHARACTER_BOY_ARTIST, CHARACTER_BOY_CHEF, CHARACTER_BOY_DIVER, CHARACTER_BOY_DOCTOR, CHARACTER_BOY_FASHION, CHARACTER_BOY_FOOTBALL, CHARACTER_BOY_GAGMAN, CHARACTER_BOY_JUDGE, CHARACTER_BOY_MOHICAN, CHARACTER_BOY_MOVIESTAR, CHARACTER_BOY_POLICE, CHARACTER_BOY_POLITICIAN, CHARACTER_BOY_SINGER, CHARACTER_BOY_STUDY, CHARACTER_GIRL_1, CHARACTER_GIRL_2, CHARACTER_GIRL_3, CHARACTER_GIRL_ANCHOR, CHARACTER_GIRL_ARMY, CHARACTER_GIRL_DESIGNER, CHARACTER_GIRL_GOVERNMENT, CHARACTER_GIRL_LEADER, CHARACTER_GIRL_MODEL, CHARACTER_GIRL_NICE, CHARACTER_GIRL_STEWARDESS, CHARACTER_GIRL_TEACHER, CHARACTER_GIRL_UNIVERSITY, CHARACTER_GIRL_WIFE, CHARACTER_GIRL_YOGA};
		}
    
		/// <summary>
		/// The price per coin falls as packs grow: 20 coins for 1.99 is about 0.10 a coin, while
		/// 420 for 29.99 is about 0.071.
		/// </summary>
		public VirtualCurrencyPack[] GetCurrencyPacks() {
			return new VirtualCurrencyPack[]{COIN1_PACK, COIN2_PACK, COIN3_PACK, COIN4_PACK, COIN5_PACK};
		}
    
	    /// <summary>
	    /// The single category is built with an empty id list, so no good is bound to it.
	    /// </summary>
	    public VirtualCategory[] GetCategories() {
			return new VirtualCategory[]{GENERAL_CATEGORY};
		}
				
		//product id
		public const string COIN1_PACK_PRODUCT_ID = "wmfree_coin1_pack";
		/// <summary>
		/// Each pack's market product id also serves as its item id in the pack constructor.
		/// </summary>
		public const string COIN2_PACK_PRODUCT_ID = "wmfree_coin2_pack";
		public const string COIN3_PACK_PRODUCT_ID = "wmfree_coin3_pack";
		public const string COIN4_PACK_PRODUCT_ID = "wmfree_coin4_pack";
		public const string COIN5_PACK_PRODUCT_ID = "wmfree_coin5_pack";

		/// <summary>
		/// Premium character ids are both item ids and market product ids; the boy or girl inside
		/// them is what BuyChararcter's filter matches.
		/// </summary>
		public const string PRODUCT_ID_CHARACTER_BOY_ARTIST = "wmfree_boyartist";
		public const string PRODUCT_ID_CHARACTER_BOY_CHEF = "wmfree_boychef";
		public const string PRODUCT_ID_CHARACTER_BOY_DIVER = "wmfree_boydiver";
		public const string PRODUCT_ID_CHARACTER_BOY_FOOTBALL = "wmfree_boyfootball";
		public const string PRODUCT_ID_CHARACTER_BOY_MOVIESTAR = "wmfree_boymoviestar";
		public const string PRODUCT_ID_CHARACTER_BOY_GAGMAN = "wmfree_boygagman";
		public const string PRODUCT_ID_CHARACTER_BOY_POLICE = "wmfree_boypolice";
		public const string PRODUCT_ID_CHARACTER_BOY_SINGER = "wmfree_boysinger";

		public const string PRODUCT_ID_CHARACTER_GIRL_ARMY = "wmfree_girlarmy";
		public const string PRODUCT_ID_CHARACTER_GIRL_DESIGNER = "wmfree_girldesigner";
		public const string PRODUCT_ID_CHARACTER_GIRL_MODEL = "wmfree_girlmodel";
		public const string PRODUCT_ID_CHARACTER_GIRL_STEWARDESS = "wmfree_girlstewardess";
		public const string PRODUCT_ID_CHARACTER_GIRL_UNIVERSITY = "wmfree_girluniversity";
		public const string PRODUCT_ID_CHARACTER_GIRL_WIFE = "wmfree_girlwife";

		/// <summary>
		/// Ids of the six premium characters priced above 0.99.
		/// </summary>
		public const string PRODUCT_ID_CHARACTER_BOY_DOCTOR = "wmfree_boydoctor";
		public const string PRODUCT_ID_CHARACTER_BOY_JUDGE = "wmfree_boyjudge";
		public const string PRODUCT_ID_CHARACTER_BOY_POLITICIAN = "wmfree_boypolitician";
		public const string PRODUCT_ID_CHARACTER_GIRL_ANCHOR = "wmfree_girlanchor";
		public const string PRODUCT_ID_CHARACTER_GIRL_LEADER = "wmfree_girlleader";
		public const string PRODUCT_ID_CHARACTER_GIRL_NICE = "wmfree_girlnice";

		/// <summary>
		/// Used as both the item id and the market product id of the ad-removal good.
		/// </summary>
		public const string NO_ADS_LIFETIME_PRODUCT_ID = "wmfree_noads";

		//Currency item id: must be unique for every app
		public const string CC_CURRENCY_ITEM_ID = "currency_cc";

        /// <summary>
        /// These initializers use only constants, so the textual order of the static fields doesn't
        /// matter.
        /// </summary>
        public static VirtualCurrency CC_CURRENCY = new VirtualCurrency("Coin", "", CC_CURRENCY_ITEM_ID);
		/// <summary>
		/// Arguments are name, description, item id, coins granted per purchase, currency item id,
		/// and a market purchase with its product id and price.
		/// </summary>
		public static VirtualCurrencyPack COIN1_PACK = new VirtualCurrencyPack(
					"20 coins", 
					"A pack of 20 coins",
					COIN1_PACK_PRODUCT_ID,
					20, 
					CC_CURRENCY_ITEM_ID,
					new PurchaseWithMarket(COIN1_PACK_PRODUCT_ID, 1.99));

		/// <summary>
		/// One 50-coin pack covers the dearest coin-priced character, boyFashion or girlYoga at 50.
		/// </summary>
		public static VirtualCurrencyPack COIN2_PACK = new VirtualCurrencyPack(
					"50 coins", 
					"A pack of 50 coins",
					COIN2_PACK_PRODUCT_ID,
					50, 
					CC_CURRENCY_ITEM_ID,
					new PurchaseWithMarket(COIN2_PACK_PRODUCT_ID, 4.99));

		/// <summary>
		/// 110 coins for 9.99 comes to about 0.091 a coin.
		/// </summary>
		public static VirtualCurrencyPack COIN3_PACK = new VirtualCurrencyPack(
					"110 coins", 
					"A pack of 110 coins",
					COIN3_PACK_PRODUCT_ID,
					110, 
					CC_CURRENCY_ITEM_ID,
					new PurchaseWithMarket(COIN3_PACK_PRODUCT_ID, 9.99));

		/// <summary>
		/// 240 coins for 19.99 comes to about 0.083 a coin.
		/// </summary>
		public static VirtualCurrencyPack COIN4_PACK = new VirtualCurrencyPack(
					"240 coins", 
					"A pack of 240 coins",
					COIN4_PACK_PRODUCT_ID,
					240, 
					CC_CURRENCY_ITEM_ID,
					new PurchaseWithMarket(COIN4_PACK_PRODUCT_ID, 19.99));

		/// <summary>
		/// The largest pack: 420 coins would buy every coin-priced character, whose prices sum to
		/// 340.
		/// </summary>
		public static VirtualCurrencyPack COIN5_PACK = new VirtualCurrencyPack(
					"420 coins", 
					"A pack of 420 coins",
					COIN5_PACK_PRODUCT_ID,
					420, 
					CC_CURRENCY_ITEM_ID,
					new PurchaseWithMarket(COIN5_PACK_PRODUCT_ID, 29.99));
	    
		/// <summary>
		/// Ad removal, a lifetime good bought once for 2.99; its item id and product id are the
		/// same constant.
		/// </summary>
		public static VirtualGood NO_ADS_LTVG = new LifetimeVG(
            "No Ads", // name
            "No More Ads!", // description
            NO_ADS_LIFETIME_PRODUCT_ID, // product id
			new PurchaseWithMarket(NO_ADS_LIFETIME_PRODUCT_ID, 2.99));
		
		/// <summary>
		/// Item ids of the coin-priced characters; unlike the market ids, they carry no wmfree_
		/// prefix.
		/// </summary>
		public const string PRODUCT_ID_CHARACTER_BOY_1 = "boy1";
		public const string PRODUCT_ID_CHARACTER_BOY_2 = "boy2";
		public const string PRODUCT_ID_CHARACTER_BOY_3 = "boy3";
		public const string PRODUCT_ID_CHARACTER_BOY_STUDY = "boystudy";
		public const string PRODUCT_ID_CHARACTER_BOY_MOHICAN = "boymohican";
		public const string PRODUCT_ID_CHARACTER_BOY_FASHION = "boyfashion";
		
		public const string PRODUCT_ID_CHARACTER_GIRL_1 = "girl1";
		public const string PRODUCT_ID_CHARACTER_GIRL_2 = "girl2";
		public const string PRODUCT_ID_CHARACTER_GIRL_3 = "girl3";
		public const string PRODUCT_ID_CHARACTER_GIRL_TEACHER = "girlteacher";
		public const string PRODUCT_ID_CHARACTER_GIRL_GOVERNMENT = "girlgovernment";
		public const string PRODUCT_ID_CHARACTER_GIRL_YOGA = "girlyoga";

		/// <summary>
		/// Boy 1 costs 0 coins and is the only free character.
		/// </summary>
		public static VirtualGood CHARACTER_BOY_1 = new LifetimeVG("boy 1", "boy 1", PRODUCT_ID_CHARACTER_BOY_1, new PurchaseWithVirtualItem(CC_CURRENCY_ITEM_ID, 0));
		public static VirtualGood CHARACTER_BOY_2 = new LifetimeVG("boy 2", "boy 2", PRODUCT_ID_CHARACTER_BOY_2, new PurchaseWithVirtualItem(CC_CURRENCY_ITEM_ID, 20));
		public static VirtualGood CHARACTER_BOY_3 = new LifetimeVG("boy 3", "boy 3", PRODUCT_ID_CHARACTER_BOY_3, new PurchaseWithVirtualItem(CC_CURRENCY_ITEM_ID, 20));
		/// <summary>
		/// After the free first one, boy prices go 20, 20, 30, 40, 50 coins.
		/// </summary>
		public static VirtualGood CHARACTER_BOY_STUDY = new LifetimeVG("boyStudy", "boyStudy", PRODUCT_ID_CHARACTER_BOY_STUDY, new PurchaseWithVirtualItem(CC_CURRENCY_ITEM_ID, 30));
		public static VirtualGood CHARACTER_BOY_MOHICAN = new LifetimeVG("boyMohican", "boyMohican", PRODUCT_ID_CHARACTER_BOY_MOHICAN, new PurchaseWithVirtualItem(CC_CURRENCY_ITEM_ID, 40));
		public static VirtualGood CHARACTER_BOY_FASHION = new LifetimeVG("boyFashion", "boyFashion", PRODUCT_ID_CHARACTER_BOY_FASHION, new PurchaseWithVirtualItem(CC_CURRENCY_ITEM_ID, 50));
		
		/// <summary>
		/// Girl prices go 20, 20, 20, 30, 40, 50 coins, so girl 1 is not free like boy 1.
		/// </summary>
		public static VirtualGood CHARACTER_GIRL_1 = new LifetimeVG("girl 1", "girl 1", PRODUCT_ID_CHARACTER_GIRL_1, new PurchaseWithVirtualItem(CC_CURRENCY_ITEM_ID, 20));
		public static VirtualGood CHARACTER_GIRL_2 = new LifetimeVG("girl 2", "girl 2", PRODUCT_ID_CHARACTER_GIRL_2, new PurchaseWithVirtualItem(CC_CURRENCY_ITEM_ID, 20));
		public static VirtualGood CHARACTER_GIRL_3 = new LifetimeVG("girl 3", "girl 3", PRODUCT_ID_CHARACTER_GIRL_3, new PurchaseWithVirtualItem(CC_CURRENCY_ITEM_ID, 20));
		public static VirtualGood CHARACTER_GIRL_TEACHER = new LifetimeVG("girlTeacher", "girlTeacher", PRODUCT_ID_CHARACTER_GIRL_TEACHER, new PurchaseWithVirtualItem(CC_CURRENCY_ITEM_ID, 30));
		public static VirtualGood CHARACTER_GIRL_GOVERNMENT = new LifetimeVG("girlGovernment", "girlGovernment", PRODUCT_ID_CHARACTER_GIRL_GOVERNMENT, new PurchaseWithVirtualItem(CC_CURRENCY_ITEM_ID, 40));
		/// <summary>
		/// girlYoga at 50 coins ties with boyFashion as the dearest coin-priced character.
		/// </summary>
		public static VirtualGood CHARACTER_GIRL_YOGA = new LifetimeVG("girlYoga", "girlYoga", PRODUCT_ID_CHARACTER_GIRL_YOGA, new PurchaseWithVirtualItem(CC_CURRENCY_ITEM_ID, 50));
		
		/// <summary>
		/// purchasetype: price
		/// </summary>
		//boy premium
		public static VirtualGood CHARACTER_BOY_MOVIESTAR = new LifetimeVG(
			"MovieStar", "Movie Star", PRODUCT_ID_CHARACTER_BOY_MOVIESTAR,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_BOY_MOVIESTAR, 0.99));

		/// <summary>
		/// Market-priced characters pass one constant as both item id and product id, and most cost
		/// 0.99.
		/// </summary>
		public static VirtualGood CHARACTER_BOY_SINGER = new LifetimeVG(
			"Singer", "Singer", PRODUCT_ID_CHARACTER_BOY_SINGER,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_BOY_SINGER, 0.99));

		public static VirtualGood CHARACTER_BOY_ARTIST = new LifetimeVG(
			"Artist", "Artist", PRODUCT_ID_CHARACTER_BOY_ARTIST,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_BOY_ARTIST, 0.99));

		public static VirtualGood CHARACTER_BOY_FOOTBALL = new LifetimeVG(
			"Football", "Football", PRODUCT_ID_CHARACTER_BOY_FOOTBALL,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_BOY_FOOTBALL, 0.99));

		public static VirtualGood CHARACTER_BOY_POLICE = new LifetimeVG(
			"Police", "Police", PRODUCT_ID_CHARACTER_BOY_POLICE,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_BOY_POLICE, 0.99));
			
		public static VirtualGood CHARACTER_BOY_CHEF = new LifetimeVG(
			"Chef", "Chef", PRODUCT_ID_CHARACTER_BOY_CHEF,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_BOY_CHEF, 0.99));

		public static VirtualGood CHARACTER_BOY_DIVER = new LifetimeVG(
			"Diver", "Diver", PRODUCT_ID_CHARACTER_BOY_DIVER,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_BOY_DIVER, 0.99));

		public static VirtualGood CHARACTER_BOY_GAGMAN = new LifetimeVG(
			"Gagman", "Gagman", PRODUCT_ID_CHARACTER_BOY_GAGMAN,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_BOY_GAGMAN, 0.99));
			
		/// <summary>
		/// Above 0.99, the boys go 1.99 for doctor, 2.99 for politician and 3.99 for judge.
		/// </summary>
		public static VirtualGood CHARACTER_BOY_DOCTOR = new LifetimeVG(
			"Doctor", "Doctor", PRODUCT_ID_CHARACTER_BOY_DOCTOR,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_BOY_DOCTOR, 1.99));
		
		public static VirtualGood CHARACTER_BOY_POLITICIAN = new LifetimeVG(
			"Politician", "Politician", PRODUCT_ID_CHARACTER_BOY_POLITICIAN,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_BOY_POLITICIAN, 2.99));
			
		public static VirtualGood CHARACTER_BOY_JUDGE = new LifetimeVG(
			"Judge", "Judge", PRODUCT_ID_CHARACTER_BOY_JUDGE,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_BOY_JUDGE, 3.99));
		
		//girl premium
		public static VirtualGood CHARACTER_GIRL_UNIVERSITY = new LifetimeVG(
			"University", "University", PRODUCT_ID_CHARACTER_GIRL_UNIVERSITY,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_GIRL_UNIVERSITY, 0.99));

		/// <summary>
		/// The girls follow the same pattern as the boys, with 0.99 for most.
		/// </summary>
		public static VirtualGood CHARACTER_GIRL_STEWARDESS = new LifetimeVG(
			"Stewardess", "Stewardess", PRODUCT_ID_CHARACTER_GIRL_STEWARDESS,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_GIRL_STEWARDESS, 0.99));

		public static VirtualGood CHARACTER_GIRL_MODEL = new LifetimeVG(
			"Model", "Model", PRODUCT_ID_CHARACTER_GIRL_MODEL,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_GIRL_MODEL, 0.99));

		public static VirtualGood CHARACTER_GIRL_ARMY = new LifetimeVG(
			"Army", "Army", PRODUCT_ID_CHARACTER_GIRL_ARMY,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_GIRL_ARMY, 0.99));

		public static VirtualGood CHARACTER_GIRL_WIFE = new LifetimeVG(
			"Wife", "Wife", PRODUCT_ID_CHARACTER_GIRL_WIFE,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_GIRL_WIFE, 0.99));

		public static VirtualGood CHARACTER_GIRL_DESIGNER = new LifetimeVG(
			"Designer", "Designer", PRODUCT_ID_CHARACTER_GIRL_DESIGNER,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_GIRL_DESIGNER, 0.99));

		/// <summary>
		/// Girls above 0.99 go 1.99 for nice, 2.99 for anchor and 3.99 for leader.
		/// </summary>
		public static VirtualGood CHARACTER_GIRL_NICE = new LifetimeVG(
			"Nice", "Nice", PRODUCT_ID_CHARACTER_GIRL_NICE,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_GIRL_NICE, 1.99));
		
		public static VirtualGood CHARACTER_GIRL_ANCHOR = new LifetimeVG(
			"Anchor", "Anchor", PRODUCT_ID_CHARACTER_GIRL_ANCHOR,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_GIRL_ANCHOR, 2.99));

		/// <summary>
		/// The dearest girl at 3.99, the same price as the judge.
		/// </summary>
		public static VirtualGood CHARACTER_GIRL_LEADER = new LifetimeVG(
			"Leader", "Leader", PRODUCT_ID_CHARACTER_GIRL_LEADER,
			new PurchaseWithMarket(PRODUCT_ID_CHARACTER_GIRL_LEADER, 3.99));
		//Categories

		public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory(
            "General", new List<string>() { /* IDs of VirtualGoods here to bind them to this category. */ }
		);
	}
}
