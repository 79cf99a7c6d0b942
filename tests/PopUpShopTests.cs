/*
 * Tests of the pop-up shop as Program.BuildShop assembles it. Each test works on a fresh shop made
 * in the constructor. Most tests send the Unity Start message first, because Start sets up the
 * button texts, the reward markers and the pop-up registration that the checks read. Side effects
 * such as sounds and opened pages are checked through the text that Printed returns.
 */
using UnityEngine;
using Xunit;

// The shop as the start program builds it from its prefab and as the engine and NGUI call it.
public class PopUpShopTests : GameTest
{
    PopUpShop shop;

    public PopUpShopTests()
    {
        // xUnit creates a new instance of the class for each fact, so every test builds its own
        // shop and none sees another's state.
        shop = Program.BuildShop();
    }

    [Fact]
    public void StartShowsTheShop()
    {
        shop.GetComponent<UIPanel>().depth = 3;

        shop.gameObject.SendMessage("Start");

        Assert.Contains("[Sound] popup", Printed());
        Assert.True(shop.NoAds.activeSelf);
        // With no main panel set, the goods panel sits one above the shop's own panel, so depth 3
        // gives 4.
        Assert.Equal(4, shop.GoodsPanel.depth);
        Assert.Contains(shop, MonoSingleton<UIManager>.instance.PopUpMgr.listPopUp);
        Assert.Equal("Link", shop.rollingmouse_btnTxt.text);
        Assert.False(shop.rollingmouse_rewardObj.activeSelf);
        Assert.Equal("Get", shop.facebook_btnTxt.text);
        Assert.True(shop.facebook_rewardObj.activeSelf);
    }

    [Fact]
    public void StartHidesNoAdsOnceBoughtAndKeepsASetMainPanel()
    {
        MonoSingleton<GameManager>.instance.AddPurchasedList(EProductType.no_adsbox);
        shop.MainPanel = new GameObject("MainPanel").AddComponent<UIPanel>();
        // A set main panel supplies the base depth instead, so 7 gives a goods depth of 8.
        shop.MainPanel.depth = 7;

        shop.gameObject.SendMessage("Start");

        Assert.False(shop.NoAds.activeSelf);
        Assert.Equal(8, shop.GoodsPanel.depth);
    }

    [Fact]
    public void RollingMouseOpensItsLink()
    {
        shop.gameObject.SendMessage("Start");

        shop.OnClick_RollingMouse();

        Assert.Contains("http://onelink.to/studioapp", Printed());
    }

    [Fact]
    public void FacebookUnpaidOpensThePageAndGrantsNothing()
    {
        shop.gameObject.SendMessage("Start");

        shop.OnClick_Facebook();

        Assert.Contains("https://www.facebook.com/StudioGamesPage/", Printed());
        Assert.Equal("Get", shop.facebook_btnTxt.text);
        Assert.True(shop.facebook_rewardObj.activeSelf);
        Assert.False(MonoSingleton<GameManager>.instance.IsPurchased(EProductType.facebook));
    }

    [Fact]
    public void FacebookApprovedTurnsTheButtonIntoALink()
    {
        // The billing stub approves the purchase here. When it is left unset, as in the unpaid
        // test, nothing is granted.
        MonoSingleton<BillingManager>.instance.Answer = EPurchaseResult.Approved;
        shop.gameObject.SendMessage("Start");

        shop.OnClick_Facebook();

        Assert.Equal("Link", shop.facebook_btnTxt.text);
        Assert.False(shop.facebook_rewardObj.activeSelf);
        Assert.True(MonoSingleton<GameManager>.instance.IsPurchased(EProductType.facebook));
    }

    [Fact]
    public void CloseRemovesAndDestroysTheShop()
    {
        shop.gameObject.SendMessage("Start");

        shop.OnClick_Close();

        Assert.Empty(MonoSingleton<UIManager>.instance.PopUpMgr.listPopUp);
        // Unity's overloaded equality reports a destroyed object as null.
        Assert.True(shop == null);
    }

    [Fact]
    public void EffectSoundSwitchedOffPlaysNothing()
    {
        MonoSingleton<SoundManager>.instance.PlayFx(Sound_Fx.button);
        Assert.Contains("[Sound] button", Printed());

        MonoSingleton<LocalDataManager>.instance.Sound_Set(false, false);
        MonoSingleton<SoundManager>.instance.PlayFx(Sound_Fx.button);
        // This passes only if Printed returns just the output since its previous call, so the
        // earlier button sound is not seen again.
        Assert.Equal(string.Empty, Printed());
    }
}
