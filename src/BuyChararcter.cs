/*
 * Buys or selects the character focused in the sibling LoadCharacters script. BuyThisCharacter
 * looks up its CharacterInfo: an owned key is saved as CurrentPlayerName and the callback runs,
 * otherwise IAPManager starts a purchase. The result arrives later through Soomla's
 * OnItemPurchased event, subscribed in Start and removed in OnDestroy, which applies the bought
 * material and notifies LoadCharacters.
 */
using Soomla.Store;
using UnityEngine;

public class BuyChararcter : HJ
{
    public GameObject player;
    LoadCharacters scrLoadCharacter;
    GameObject objBuying; // character o tren tay , dang cho mua
    CharacterInfo infoObj; // character o tren tay , de mua, chung thiet bi voi objBuying

    public delegate void MyFunc();

    void Start()
    {
        scrLoadCharacter = GetComponent<LoadCharacters>();
        StoreEvents.OnItemPurchased += onCharacterItemPurchased;
    }

    private void OnDestroy()
    {
        StoreEvents.OnItemPurchased -= onCharacterItemPurchased;
    }

    public void BuyThisCharacter(MyFunc f)
    {
        objBuying = scrLoadCharacter.objFocus;
        if (objBuying == null)
        {
            MsgBox.Instance.Show("!", MultiLangManager.Instance.GetTextWithTag("chooseAgain"));
            return;
        }

        infoObj = PlayerManager.Instance.GetCharacterInfo(objBuying.name);

        if (IAPManager.Instance.IsCharacterInInventory(infoObj.key))
        {
            ChangePlayer();
            f();
        }
        else
        {
            IAPManager.Instance.BuyCharacter(infoObj.key);
        }
    }

    void ChangePlayer()
    {
        PlayerPrefs.SetString("CurrentPlayerName", infoObj.key);
        PlayerManager.Instance.isPlayerChanged = true;
    }

    void Purchased()
    {
        Common.Log("BuyCharacter Purchased {0},{1}", infoObj.key, objBuying.name);
        // The material path is built from the item key; for example, a key of boy2 loads
        // Materials/Characters/boy2 from Resources.
        string resPath = string.Format("Materials/Characters/{0}", infoObj.key);
        objBuying.GetComponentInChildren<Renderer>().material = Resources.Load(resPath, typeof(Material)) as Material;

        infoObj = null;
        objBuying = null;

        scrLoadCharacter.Purchased();
    }

    public void onCharacterItemPurchased(PurchasableVirtualItem pvi, string payload)
    {
        // Only ids containing boy or girl count, so coin packs and ad removal are ignored here;
        // Purchased relies on objBuying and infoObj set by BuyThisCharacter.
        if (pvi.ItemId.Contains("boy") || pvi.ItemId.Contains("girl"))
            Purchased();
    }
}
