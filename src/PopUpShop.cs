/*
 * Shop popup that registers itself with the popup manager when it starts, hides the no-ads item
 * once that product is bought, and sets up two special buttons. The facebook button goes through a
 * purchase request whose callback opens a page, and on approval records the product and refreshes
 * the buttons. Closing unregisters and destroys the popup.
 */
using UnityEngine;

public class PopUpShop : PopUp
{
    public PurchaseObject      rollingmouse;
    public GameObject          rollingmouse_rewardObj;
    public UILabel             rollingmouse_btnTxt;
    public PurchaseObject      facebook;
    public GameObject          facebook_rewardObj;
    public UILabel             facebook_btnTxt;
    public GameObject          NoAds;
    public UIPanel             GoodsPanel;

    void Start()
    {
        MonoSingleton<SoundManager>.instance.PlayFx(Sound_Fx.popup);
        if (null == MainPanel)
        {
            MainPanel = gameObject.GetComponent<UIPanel>();
        }

        MonoSingleton<UIManager>.instance.PopUpMgr.AddPopUp(this);

        NoAds.SetActive(!MonoSingleton<GameManager>.instance.IsPurchased(EProductType.no_adsbox));
        
        // One above the main panel, so the goods panel draws on top of it.
        GoodsPanel.depth = MainPanel.depth + 1;

        Init_SpecialBtns();
    }

    public void Init_SpecialBtns()
    {
        // The rollingmouse button is always shown as a plain link: reward hidden, label centred.
        rollingmouse_rewardObj.SetActive(false);
        rollingmouse_btnTxt.text = Localization.Get("Link");
        rollingmouse_btnTxt.transform.localPosition = Vector3.zero;

        // A bought product gets the same link style; otherwise the reward stays visible and the
        // label reads "Get".
        if (MonoSingleton<GameManager>.instance.IsPurchased(facebook.ProductType))
        {
            facebook_rewardObj.SetActive(false);
            facebook_btnTxt.text = Localization.Get("Link");
            facebook_btnTxt.transform.localPosition = Vector3.zero;
        }
        else
        {
            facebook_btnTxt.text = Localization.Get("Get");
        }

    }

    public void OnClick_RollingMouse()
    {
        MonoSingleton<SoundManager>.instance.PlayFx(Sound_Fx.button);
        Application.OpenURL("http://onelink.to/studioapp");
    }

    public void OnClick_Facebook()
    {
        MonoSingleton<SoundManager>.instance.PlayFx(Sound_Fx.button);

        facebook.RequestBuy
        (
            (_result) =>
            {
                // The page opens whatever the purchase result is.
                Application.OpenURL("https://www.facebook.com/StudioGamesPage/");

                if (EPurchaseResult.Approved == _result)
                {
                    MonoSingleton<GameManager>.instance.AddPurchasedList(facebook.ProductType);

                    // Re-running the setup switches the facebook button to its link state.
                    Init_SpecialBtns();
                }
            }
        );
    }

    public void OnClick_Close()
    {
        MonoSingleton<SoundManager>.instance.PlayFx(Sound_Fx.button);
        End();
    }

    void End()
    {
        // Undoes the registration made in Start before the object is destroyed.
        MonoSingleton<UIManager>.instance.PopUpMgr.RemovePopUp(this);
        Destroy(gameObject);
    }
}
