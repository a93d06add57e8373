// Stand-in for the ad SDKs (AdMob through Ads_Manager, AdController, Chartboost): no ads, each call writes one
// line; an interstitial shows only when one was requested or cached before, and showing uses it up.
using System;

public static class Ads_Manager
{
    static bool requested;

    public static void ADMOB_INT_REQUEST()
    {
        requested = true;
        Console.WriteLine("Ads_Manager: interstitial requested");
    }

    public static void ShowInterstitial()
    {
        Console.WriteLine(requested ? "Ads_Manager: interstitial shown" : "Ads_Manager: no interstitial to show");
        requested = false;
    }
}

public static class AdController
{
    public const string TYPE_DISPLAY = "display";

    public static void initAdWithSectionId(string sectionId, string type) => Console.WriteLine("AdController: init " + sectionId + " " + type);
    public static void loadAd() => Console.WriteLine("AdController: ad loaded");
}

namespace ChartboostSDK
{
    public enum CBLocation { Default }

    public static class Chartboost
    {
        static bool cached;

        public static void cacheInterstitial(CBLocation location)
        {
            cached = true;
            Console.WriteLine("Chartboost: interstitial cached at " + location);
        }

        public static void showInterstitial(CBLocation location)
        {
            Console.WriteLine(cached ? "Chartboost: interstitial shown at " + location : "Chartboost: no interstitial cached at " + location);
            cached = false;
        }
    }
}
