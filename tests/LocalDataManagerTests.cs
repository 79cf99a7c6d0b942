/*
 * Checks LocalDataManager's save keys one setter and getter pair at a time, on a save that
 * GameTest empties before each test. Per-island values are written for all five islands with
 * distinct contents, so a shared or crossed key would read back wrong. Objects are checked both
 * through typed getters, which fill a ref argument, and through raw strings, which must rebuild
 * the same object once written back. Defaults, deletions, one-shot flags and the LateUpdate write
 * to PlayerPrefs.txt are covered too.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class LocalDataManagerTests : GameTest
{
    LocalDataManager data;
    /// <summary>
    /// All five islands, Sand through Ice, in enum order, so Sand is 0 and Ice is 4.
    /// </summary>
    ELandType[] islands = (ELandType[])Enum.GetValues(typeof(ELandType));

    public LocalDataManagerTests()
    {
        data = MonoSingleton<LocalDataManager>.instance;
    }

    [Fact]
    public void PerIslandRawStringsKeepTheirOwnKeys()
    {
        // A key that was never saved is expected to read as an empty string, not null.
        Assert.Equal(string.Empty, data.FishCellInfo_Get(ELandType.Sand));
        Assert.Equal(string.Empty, data.Island_LandInfo_Get(ELandType.Sand));
        Assert.Equal(string.Empty, data.Island_CatInfo_Get(ELandType.Sand));
        Assert.Equal(string.Empty, data.Island_ClearTime_Get(ELandType.Sand));
        Assert.Equal(string.Empty, data.Island_PortRewardTime_Get(ELandType.Sand));
        Assert.Equal(string.Empty, data.Island_AdoptData_Get(ELandType.Sand));

        // Each value carries its island's name, for example "landWhale", so a getter that read
        // another island's key or another setter's key would fail the comparison below.
        foreach (ELandType island in islands)
        {
            data.FishCellInfo_Set(island, "fish" + island);
            data.Island_LandInfo_Set(island, "land" + island);
            data.Island_CatInfo_Set(island, "cat" + island);
            data.Island_ClearTime_Set(island, "clear" + island);
            data.Island_PortRewardTime_Set(island, "port" + island);
            data.Island_AdoptData_Set(island, "adopt" + island);
        }
        // An empty string is no save.
        data.FishCellInfo_Set(ELandType.Ice, string.Empty);

        // Ice must still read "fishIce" here, which is what proves the empty write above.
        foreach (ELandType island in islands)
        {
            Assert.Equal("fish" + island, data.FishCellInfo_Get(island));
            Assert.Equal("land" + island, data.Island_LandInfo_Get(island));
            Assert.Equal("cat" + island, data.Island_CatInfo_Get(island));
            Assert.Equal("clear" + island, data.Island_ClearTime_Get(island));
            Assert.Equal("port" + island, data.Island_PortRewardTime_Get(island));
            Assert.Equal("adopt" + island, data.Island_AdoptData_Get(island));
        }
    }

    [Fact]
    public void PerIslandObjectsRoundTrip()
    {
        // The no-argument setters stamp the current time, so each stamp read back must fall
        // between this moment and the read.
        DateTime before = DateTime.Now;
        foreach (ELandType island in islands)
        {
            // The island's index sets the sizes: Sand saves 1 ground tile and 2 cats, Ice saves 5
            // and 6.
            int i = (int)island;
            EFISH_TYPE[,] cells = new EFISH_TYPE[2, 3];
            // Only the last cell of a non-square 2 by 3 grid is set, to (EFISH_TYPE)i: Type_1 for
            // Sand, Type_5 for Ice. The shape and the cell both have to survive the round trip.
            cells[1, 2] = (EFISH_TYPE)i;
            data.FishCellInfo_Set(island, cells);
            data.Island_LandInfo_Set(island, NewList<GroundData>(i + 1));
            data.Island_CatInfo_Set(island, NewList<CatData>(i + 2));
            // A fixed day plus i days, so each island's clear time differs from the others.
            data.Island_ClearTime_Set(island, new DateTime(2026, 1, 1).AddDays(i));
            data.Island_AdoptData_Set(island, new AdoptCatData());
            data.Island_PortRewardTime_Set(island);
        }

        foreach (ELandType island in islands)
        {
            int i = (int)island;
            // The holders start as null, so the typed getters must create the array, list or
            // object themselves.
            EFISH_TYPE[,] cells = null;
            data.FishCellInfo_Get(island, ref cells);
            Assert.Equal((EFISH_TYPE)i, cells[1, 2]);
            List<GroundData> land = null;
            data.Island_LandInfo_Get(island, ref land);
            Assert.Equal(i + 1, land.Count);
            List<CatData> cats = null;
            data.Island_CatInfo_Get(island, ref cats);
            Assert.Equal(i + 2, cats.Count);
            DateTime clearTime = DateTime.MinValue;
            data.Island_ClearTime_Get(island, ref clearTime);
            Assert.Equal(new DateTime(2026, 1, 1).AddDays(i), clearTime);
            AdoptCatData adopt = null;
            data.Island_AdoptData_Get(island, ref adopt);
            Assert.NotNull(adopt);
            DateTime portTime = DateTime.MinValue;
            data.Island_PortRewardTime_Get(island, ref portTime);
            Assert.InRange(portTime, before, DateTime.Now);
        }
    }

    /// <summary>
    /// FishCellInfo also has a key with no island, which the overloads without an ELandType read
    /// and write.
    /// </summary>
    [Fact]
    public void SavingAnIslandsFishCellsDropsTheOldKey()
    {
        EFISH_TYPE[,] cells = new EFISH_TYPE[1, 1];
        // With nothing saved, the island-less getter reports false.
        Assert.False(data.FishCellInfo_Get(ref cells));

        cells[0, 0] = EFISH_TYPE.Type_7;
        data.FishCellInfo_Set(ELandType.Whale, cells);
        // Copies Whale's raw cell string into the island-less key, which the bool getter then
        // loads as the 1 by 1 grid holding Type_7.
        data.FishCellInfo_Set(data.FishCellInfo_Get(ELandType.Whale));
        EFISH_TYPE[,] oldCells = null;
        Assert.True(data.FishCellInfo_Get(ref oldCells));
        Assert.Equal(EFISH_TYPE.Type_7, oldCells[0, 0]);

        // Saving any island's cells, here Sand's, is expected to clear the island-less key, both
        // in raw form and for the bool getter.
        data.FishCellInfo_Set(ELandType.Sand, cells);
        Assert.Equal(string.Empty, data.FishCellInfo_Get());
        Assert.False(data.FishCellInfo_Get(ref oldCells));
    }

    // Each object is saved, read back as a raw string, saved again from that string and loaded.
    [Fact]
    public void SaveDataRoundTripsInObjectAndRawForm()
    {
        data.Opened_IslandList_Set(new List<ELandType> { ELandType.Whale, ELandType.Ice });
        // The list read back by the typed getter comes only from the raw string written here,
        // since ReadThenDelete removed the first write.
        data.Opened_IslandList_Set(ReadThenDelete(data.Opened_IslandList_Get(), LocalDataManager.Key.Opened_Island));
        List<ELandType> opened = null;
        data.Opened_IslandList_Get(ref opened);
        // The order of the opened islands is kept: Whale, then Ice.
        Assert.Equal(new[] { ELandType.Whale, ELandType.Ice }, opened);

        data.FishingHistory_Set(new ulong[] { 1, 2, 3 });
        data.FishingHistory_Set(ReadThenDelete(data.FishingHistory_Get(), LocalDataManager.Key.FishingHistory));
        data.ClearHistory_Set(new ulong[] { 4 });
        data.ClearHistory_Set(ReadThenDelete(data.ClearHistory_Get(), LocalDataManager.Key.ClearHistory));
        ulong[] fishing = null;
        ulong[] clear = null;
        data.FishingHistory_Get(ref fishing);
        data.ClearHistory_Get(ref clear);
        Assert.Equal(new ulong[] { 1, 2, 3 }, fishing);
        Assert.Equal(new ulong[] { 4 }, clear);

        data.NonConsumablePurchasedList_Set(new List<EProductType> { EProductType.facebook });
        data.NonConsumablePurchasedList_Set(ReadThenDelete(data.NonConsumablePurchasedList_Get(), LocalDataManager.Key.NonConsumablePurchasedList));
        List<EProductType> bought = null;
        data.NonConsumablePurchasedList_Get(ref bought);
        Assert.Equal(new[] { EProductType.facebook }, bought);

        DateTime before = DateTime.Now;
        data.DailyShareReward_Set();
        data.DailyShareReward_Set(ReadThenDelete(data.DailyShareReward_Get(), LocalDataManager.Key.DailyShareRewardTime));
        // The no-argument setter stamps the current time before the raw round trip below.
        data.DailyReward_Set();
        data.DailyReward_Set(ReadThenDelete(data.DailyReward_Get(), LocalDataManager.Key.DailyRewardTime));
        DateTime shareTime = DateTime.MinValue;
        DateTime rewardTime = DateTime.MinValue;
        data.DailyShareReward_Get(ref shareTime);
        data.DailyReward_Get(ref rewardTime);
        Assert.InRange(shareTime, before, DateTime.Now);
        Assert.InRange(rewardTime, before, DateTime.Now);
    }

    [Fact]
    public void CurrenciesIslandAndReviewCount()
    {
        Assert.Equal(string.Empty, data.Currency_Fish_Get());
        // The defaults differ by key: an empty string for a currency, -1 for the island with none
        // chosen, and 0 for the review count.
        Assert.Equal(-1, data.Current_IslandType_Get());
        Assert.Equal(0, data.RequestReview_Get());

        data.Currency_Fish_Set("10");
        data.Currency_Pearl_Set("20");
        data.Currency_Swap_Set("30");
        data.Currency_Rod_Set("40");
        data.Currency_Nets_Set("50");
        // Expected to leave Fish at "10", since the assertion below reads it back unchanged.
        data.Currency_Fish_Set(string.Empty);
        data.Current_IslandType_Set((int)ELandType.Pirate);
        data.RequestReview_Set(3);

        Assert.Equal(new[] { "10", "20", "30", "40", "50" }, new[] { data.Currency_Fish_Get(), data.Currency_Pearl_Get(), data.Currency_Swap_Get(), data.Currency_Rod_Get(), data.Currency_Nets_Get() });
        Assert.Equal((int)ELandType.Pirate, data.Current_IslandType_Get());
        Assert.Equal(3, data.RequestReview_Get());
    }

    [Fact]
    public void SettingsDefaultUntilSaved()
    {
        Assert.Equal(ELanguage.None, data.Language_Get());
        // Sound_Get(false) is the flag that SoundManager checks before an effect; both flags start
        // on, and Sound_Set(true, false) later turns off only the true one.
        Assert.True(data.Sound_Get(true));
        Assert.True(data.Sound_Get(false));
        // The music volume defaults to full, 1.0, until a value is saved.
        Assert.Equal(1.0f, data.Sound_BGM_Volum_Get());
        Assert.True(data.Push_Get());
        Assert.True(data.ShakeEffect_Get());

        data.Language_Set(ELanguage.Korean);
        data.Sound_Set(true, false);
        data.Sound_BGM_Volum_Set(0.25f);
        data.Push_Set(false);
        data.ShakeEffect_Set(false);

        Assert.Equal(ELanguage.Korean, data.Language_Get());
        Assert.False(data.Sound_Get(true));
        Assert.True(data.Sound_Get(false));
        Assert.Equal(0.25f, data.Sound_BGM_Volum_Get());
        Assert.False(data.Push_Get());
        Assert.False(data.ShakeEffect_Get());
    }

    [Fact]
    public void TutorialOnlyOnce()
    {
        // Reading the tutorial flag uses it up: the first read gives true, and every later read
        // gives false.
        Assert.True(data.Tutorial_Get());
        Assert.False(data.Tutorial_Get());
    }

    [Fact]
    public void DeleteKeyAndDeleteAll()
    {
        data.Currency_Fish_Set("10");
        data.Currency_Pearl_Set("20");
        data.Push_Set(false);

        // The call with no keys is expected to remove nothing. The named keys then fall back to
        // their defaults, Fish to an empty string and Push to true, while Pearl keeps "20".
        data.DeleteKey();
        data.DeleteKey(LocalDataManager.Key.Currency_Fish, LocalDataManager.Key.Push);
        Assert.Equal(string.Empty, data.Currency_Fish_Get());
        Assert.True(data.Push_Get());
        Assert.Equal("20", data.Currency_Pearl_Get());

        // The no-argument form is expected to clear every key, where the base setup uses
        // DeleteAll(false).
        data.DeleteAll();
        Assert.Equal(string.Empty, data.Currency_Pearl_Get());
    }

    [Fact]
    public void LateUpdateWritesThePrefsFileOnlyAfterAChange()
    {
        // Flushes any change that setup left pending; otherwise the check below could see a file
        // written for it rather than for nothing.
        data.gameObject.SendMessage("LateUpdate");
        File.Delete("PlayerPrefs.txt");

        data.gameObject.SendMessage("LateUpdate");
        Assert.False(File.Exists("PlayerPrefs.txt"));

        data.Currency_Nets_Set("7");
        data.gameObject.SendMessage("LateUpdate");
        // Only after a change does LateUpdate write the file, and the file holds the key name
        // Currency_Nets.
        Assert.Contains("Currency_Nets", File.ReadAllText("PlayerPrefs.txt"));
    }

    /// <summary>
    /// Arguments are evaluated before the call, so the raw string is read first and then the key is
    /// deleted. The raw setter that takes the return value writes into an empty key, and a later
    /// load proves that the raw form alone rebuilds the value.
    /// </summary>
    string ReadThenDelete(string _raw, LocalDataManager.Key _key)
    {
        data.DeleteKey(_key);
        return _raw;
    }

    /// <summary>
    /// Makes _count default items; the tests compare only the count that is read back.
    /// </summary>
    static List<T> NewList<T>(int _count) where T : new()
    {
        List<T> list = new List<T>();
        for (int i = 0; i < _count; i++)
        {
            list.Add(new T());
        }
        return list;
    }
}
