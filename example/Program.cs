// The start: a console program that plays the engine's part, and no more. It reads events from
// standard input, one a line (open, rollingmouse, facebook, close, pause, resume, quit), delivers
// each as the engine would, runs one frame and prints what a player would see. The end of the
// input is a quit.
using System;
using UnityEngine;

public static class Program
{
    static PopUpShop shop = null;

    static void Main()
    {
        LocalDataManager dataMgr = MonoSingleton<LocalDataManager>.instance;
        Console.WriteLine("save: " + (dataMgr.NonConsumablePurchasedList_Get() == string.Empty ? "none yet" : "loaded from an earlier run"));
        // As the engine does at the start, right after Awake.
        dataMgr.gameObject.SendMessage("OnApplicationPause", false);

        string line = string.Empty;
        while (line != "quit")
        {
            line = Console.ReadLine();
            line = line == null ? "quit" : line.Trim();
            switch (line)
            {
            case "open":
                if (shop == null)
                {
                    shop = BuildShop();
                    shop.gameObject.SendMessage("Start");
                }
                break;
            case "rollingmouse":
                if (shop != null)
                {
                    shop.OnClick_RollingMouse();
                }
                break;
            case "facebook":
                if (shop != null)
                {
                    shop.OnClick_Facebook();
                }
                break;
            case "close":
                if (shop != null)
                {
                    shop.OnClick_Close();
                }
                break;
            case "pause":
                dataMgr.gameObject.SendMessage("OnApplicationPause", true);
                break;
            case "resume":
                dataMgr.gameObject.SendMessage("OnApplicationPause", false);
                break;
            case "quit":
                dataMgr.gameObject.SendMessage("OnApplicationQuit");
                break;
            default:
                Console.WriteLine("unknown event: " + line);
                break;
            }

            dataMgr.gameObject.SendMessage("LateUpdate");
            PrintState(line);
        }
    }

    // The shop pop-up as its prefab holds it; MainPanel is left to fall back to the root's UIPanel.
    public static PopUpShop BuildShop()
    {
        GameObject root = new GameObject("PopUpShop");
        root.AddComponent<UIPanel>();
        PopUpShop popUp = root.AddComponent<PopUpShop>();
        popUp.rollingmouse = new GameObject("RollingMouse").AddComponent<PurchaseObject>();
        popUp.rollingmouse_rewardObj = new GameObject("RollingMouse_Reward");
        popUp.rollingmouse_btnTxt = new GameObject("RollingMouse_Label").AddComponent<UILabel>();
        popUp.facebook = new GameObject("Facebook").AddComponent<PurchaseObject>();
        popUp.facebook.ProductType = EProductType.facebook;
        popUp.facebook_rewardObj = new GameObject("Facebook_Reward");
        popUp.facebook_btnTxt = new GameObject("Facebook_Label").AddComponent<UILabel>();
        popUp.NoAds = new GameObject("NoAds");
        popUp.GoodsPanel = new GameObject("GoodsPanel").AddComponent<UIPanel>();
        return popUp;
    }

    static void PrintState(string _event)
    {
        string state = "[" + _event + "] shop: " + (shop != null ? "open" : "closed");
        if (shop != null)
        {
            state += ", NoAds: " + Shown(shop.NoAds)
                + ", Rolling Mouse: " + shop.rollingmouse_btnTxt.text + " (reward icon " + Shown(shop.rollingmouse_rewardObj) + ")"
                + ", Facebook: " + shop.facebook_btnTxt.text + " (reward icon " + Shown(shop.facebook_rewardObj) + ")";
        }
        state += ", daily reward: " + (MonoSingleton<GameManager>.instance.IsDailyReward ? "due" : "not due");
        Console.WriteLine(state);
    }

    static string Shown(GameObject _obj)
    {
        return _obj.activeSelf ? "shown" : "hidden";
    }
}
