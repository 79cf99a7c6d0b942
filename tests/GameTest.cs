using System;
using System.IO;
using UnityEngine;
using Xunit;

// The singletons and PlayerPrefs are static, as in the engine: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as a fresh start of the game: no managers, no saved data.
public abstract class GameTest : IDisposable
{
    StringWriter output = new StringWriter();
    TextWriter consoleOut = Console.Out;

    protected GameTest()
    {
        Reset<GameManager>();
        Reset<UIManager>();
        Reset<SoundManager>();
        Reset<AdvertisementManager>();
        Reset<BillingManager>();
        Reset<LocalDataManager>();
        MonoSingleton<LocalDataManager>.instance.DeleteAll(false);
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(consoleOut);
    }

    // What the stand-ins printed (sounds, links, banner) since the last call.
    protected string Printed()
    {
        string text = output.ToString();
        output.GetStringBuilder().Clear();
        return text;
    }

    static void Reset<T>() where T : MonoSingleton<T>
    {
        UnityEngine.Object.Destroy(MonoSingleton<T>.instance.gameObject);
    }
}
