// Stand-in for the ad service: shows no ads, it keeps the flag that the game sets and prints the
// banner call.
using System;

public class AdvertisementManager : MonoSingleton<AdvertisementManager>
{
    // Set by the game while a full-screen ad is up.
    public bool IsADShow = false;

    public void Google_BannerAdShow()
    {
        Console.WriteLine("[Ad] banner ad shown");
    }
}
