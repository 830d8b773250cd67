/*
 * Store button that passes each click to the BuyChararcter script found in Start on the child of
 * StoreCharacters named "Characters", giving CloseThisPanel as the callback.
 */
using Soomla.Store;
using UnityEngine;

public class ButtonBuyCharacter : HJButton 
{
    GameObject Characters;
    public GameObject StoreCharacters;
    public Camera mainCam;

    void Start()
    {
        for (int i = 0; i < StoreCharacters.transform.childCount; i++)
        {
            Transform child = StoreCharacters.transform.GetChild(i);
            if (child.name == "Characters")
            {
                Characters = child.gameObject;
                break;
            }
        }
    }

    public override void OnClicked()
    {
        Characters.GetComponent<BuyChararcter>().BuyThisCharacter(CloseThisPanel);
    }

    /// <summary>
    /// Runs only for a character that is already owned: hides the parent panel and the store, then
    /// re-enables the main camera.
    /// </summary>
    public void CloseThisPanel()
    {
        transform.parent.gameObject.SetActive(false);
        StoreCharacters.SetActive(false);
        mainCam.gameObject.SetActive(true);
    }
}
