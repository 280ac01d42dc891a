// Stand-in for the ads plug-in: only the members that MainMenu calls; it prints the ad it would show.
using System;

public enum BannerPosition { TOP }

public enum BannerType { SmartBanner }

public class Advertisements
{
    public static readonly Advertisements Instance = new Advertisements();

    public void Initialize() => Console.WriteLine("Ads initialized");

    public void ShowBanner(BannerPosition position, BannerType type) => Console.WriteLine("Banner " + position + " " + type);

    public void ShowInterstitial(Action callback)
    {
        Console.WriteLine("Interstitial");
        callback?.Invoke();
    }
}
