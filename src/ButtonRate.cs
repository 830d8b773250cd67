/*
 * Rate button that keeps itself hidden once the RateDone pref is 1. A click opens the game's
 * market page, and the first click also sets RateDone and grants the coin reward.
 */
using UnityEngine;

public class ButtonRate : HJButton
{
    private void OnEnable()
    {
        if (PlayerPrefs.GetInt("RateDone") == 1)
            gameObject.SetActive(false);
        else
            gameObject.SetActive(true);
    }

    public override void OnClicked()
    {
        Rate();
    }

    void Rate()
    {
        Application.OpenURL("market://details?id=com.zalmenix.wmfree");

        // GetInt gives 0 when the key is unset, so this branch can run only once.
        if (PlayerPrefs.GetInt("RateDone") == 0) 
        {
            PlayerPrefs.SetInt("RateDone", 1);
            IAPManager.Instance.GetCurrency(10);
            MsgBox.Instance.Show(MultiLangManager.Instance.GetTextWithTag("rewardedTitle"), MultiLangManager.Instance.GetTextWithTag("getCoinsWhenRate"));
        }
    }
}
