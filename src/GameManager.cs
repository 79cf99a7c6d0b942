using System;
using System.Collections.Generic;

public class GameManager : MonoSingleton<GameManager>
{
    public FishCellManager FishCellMgr;
    // Whether today's daily reward is still to be taken, for the game's screens.
    public bool IsDailyReward = false;

    List<EProductType> purchasedList = new List<EProductType>();

    void Awake()
    {
        // No scene sets it here.
        FishCellMgr = gameObject.AddComponent<FishCellManager>();
        LoadPurchasedList();
    }

    public void LoadPurchasedList()
    {
        purchasedList = new List<EProductType>();
        MonoSingleton<LocalDataManager>.instance.NonConsumablePurchasedList_Get(ref purchasedList);
    }

    public bool IsPurchased(EProductType _type)
    {
        return purchasedList.Contains(_type);
    }

    public void AddPurchasedList(EProductType _type)
    {
        if (purchasedList.Contains(_type) == false)
        {
            purchasedList.Add(_type);
        }
    }

    public void PauseSave()
    {
        MonoSingleton<LocalDataManager>.instance.NonConsumablePurchasedList_Set(purchasedList);
    }

    public void CheckDailyReward()
    {
        // With no saved time the stamp stays at DateTime.MinValue, so the reward is due.
        DateTime rewardTime = DateTime.MinValue;
        MonoSingleton<LocalDataManager>.instance.DailyReward_Get(ref rewardTime);
        IsDailyReward = rewardTime.Date < MonoSingleton<TimeManager>.instance.GetRealTime.Date;
    }
}
