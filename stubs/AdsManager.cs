// A plain stand-in for the ad service, which is not rebuilt here: it shows no ad and writes one
// line naming each ad asked for.
using System;

public class AdsManager
{
    public static AdsManager Instance { get; } = new AdsManager();

    public void ShowInterstitial()
    {
        Console.WriteLine("ad: interstitial");
    }

    public void ShowStartappSplash()
    {
        Console.WriteLine("ad: StartApp splash");
    }
}
