/*
 * Delivers LocalDataManager's engine messages through SendMessage and checks what reaches
 * GameManager and the other singletons. Pause and quit write the purchased-product list to
 * PlayerPrefs.txt. A resume clears the ad flag, ends the fish-cell effects and recomputes the
 * daily reward. A login by another user id wipes both the save and the list that GameManager
 * holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class AppPauseTests : GameTest
{
    LocalDataManager data;
    GameManager game;

    /// <summary>
    /// The base constructor leaves every singleton destroyed except a freshly emptied
    /// LocalDataManager, so GameManager is made anew here and its Awake loads an empty purchased
    /// list.
    /// </summary>
    public AppPauseTests()
    {
        data = MonoSingleton<LocalDataManager>.instance;
        game = MonoSingleton<GameManager>.instance;
    }

    [Theory]
    [InlineData("OnApplicationPause")]
    [InlineData("OnApplicationQuit")]
    public void PauseAndQuitSaveThePurchasedList(string _message)
    {
        game.AddPurchasedList(EProductType.no_adsbox);
        File.Delete("PlayerPrefs.txt");

        // OnApplicationQuit takes no parameter, so the stub's SendMessage drops the true; for
        // OnApplicationPause, true means pausing.
        data.gameObject.SendMessage(_message, true);

        Assert.Contains("NonConsumablePurchasedList", File.ReadAllText("PlayerPrefs.txt"));
        List<EProductType> saved = null;
        data.NonConsumablePurchasedList_Get(ref saved);
        Assert.Equal(new[] { EProductType.no_adsbox }, saved);
    }

    [Fact]
    public void ResumeResetsTheAdFlagAndEndsTheEffects()
    {
        GameObject effect = new GameObject("Effect");
        game.FishCellMgr.listEffect.Add(effect);
        MonoSingleton<AdvertisementManager>.instance.IsADShow = true;

        data.gameObject.SendMessage("OnApplicationPause", false);

        Assert.False(MonoSingleton<AdvertisementManager>.instance.IsADShow);
        Assert.False(effect.activeSelf);
    }

    [Fact]
    public void DailyRewardIsDueOnceADay()
    {
        data.gameObject.SendMessage("OnApplicationPause", false);
        Assert.True(game.IsDailyReward);

        // Yesterday's stamp, in the save's own form.
        data.Island_ClearTime_Set(ELandType.Sand, DateTime.Now.AddDays(-1));
        // The raw clear-time getter hands over yesterday's stamp as a stored string, which the raw
        // DailyReward setter takes as it is.
        data.DailyReward_Set(data.Island_ClearTime_Get(ELandType.Sand));
        data.gameObject.SendMessage("OnApplicationPause", false);
        Assert.True(game.IsDailyReward);

        data.DailyReward_Set();
        data.gameObject.SendMessage("OnApplicationPause", false);
        Assert.False(game.IsDailyReward);
    }

    [Fact]
    public void AnotherUsersLoginWipesTheSavedAndLoadedData()
    {
        data.CheckUserId("userA");
        game.AddPurchasedList(EProductType.facebook);
        game.PauseSave();
        data.Currency_Fish_Set("100");

        data.CheckUserId(string.Empty);
        data.CheckUserId("userA");
        Assert.Equal("100", data.Currency_Fish_Get());
        Assert.True(game.IsPurchased(EProductType.facebook));

        data.CheckUserId("userB");
        Assert.Equal("userB", data.GetUserId());
        Assert.Equal(string.Empty, data.Currency_Fish_Get());
        Assert.False(game.IsPurchased(EProductType.facebook));
    }
}
