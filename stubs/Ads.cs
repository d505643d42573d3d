// Stand-in for the ad SDKs (AdMob, StartApp, Vungle, Heyzap, Unity Ads): no ads are fetched; shows and hides print one line.
using System;
using System.Collections.Generic;

namespace admob
{
    public class AdSize
    {
        private readonly string name;

        private AdSize(string name)
        {
            this.name = name;
        }

        public static AdSize Banner => new AdSize("Banner");
        public static AdSize MediumRectangle => new AdSize("MediumRectangle");
        public static AdSize IABBanner => new AdSize("IABBanner");

        public override string ToString() => name;
    }

    public static class AdPosition
    {
        public const int TOP_CENTER = 0;
        public const int TOP_RIGHT = 1;
        public const int MIDDLE_LEFT = 2;

        public static string Name(int position) => position switch
        {
            TOP_CENTER => "TOP_CENTER",
            TOP_RIGHT => "TOP_RIGHT",
            MIDDLE_LEFT => "MIDDLE_LEFT",
            _ => position.ToString()
        };
    }

    public class Admob
    {
        private static Admob instance;

        private bool interstitialReady;
        private string shownBanner;

        public static Admob Instance()
        {
            if (instance == null)
                instance = new Admob();
            return instance;
        }

        public void initAdmob(string bannerId, string interstitialId)
        {
        }

        /// <summary>
        /// Ready at once. With the AdMob plugin, an interstitial loads over the network and becomes
        /// ready only later.
        /// </summary>
        public void loadInterstitial()
        {
            interstitialReady = true;
        }

        public bool isInterstitialReady()
        {
            return interstitialReady;
        }

        public void showInterstitial()
        {
            if (!interstitialReady)
                return;
            interstitialReady = false;
            Console.WriteLine("[ads] AdMob interstitial shown");
        }

        public void showBannerRelative(AdSize size, int position, int marginY, string name)
        {
            shownBanner = name;
            Console.WriteLine("[ads] AdMob banner " + size + " " + AdPosition.Name(position) + " shown");
        }

        public void removeBanner(string name)
        {
            if (shownBanner == null || shownBanner != name)
                return;
            shownBanner = null;
            Console.WriteLine("[ads] AdMob banner removed");
        }
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void init()
        {
        }

        public static void loadAd()
        {
        }

        public static void showAd()
        {
            Console.WriteLine("[ads] StartApp ad shown");
        }

        public static void showSplash()
        {
            Console.WriteLine("[ads] StartApp splash shown");
        }
    }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 1;

        public static void Start(string id, int flags)
        {
        }
    }

    public static class HZInterstitialAd
    {
        private static bool available;

        /// <summary>
        /// Available immediately. Heyzap fetches an ad asynchronously before reporting it
        /// available.
        /// </summary>
        public static void Fetch()
        {
            available = true;
        }

        public static bool IsAvailable()
        {
            return available;
        }

        public static void Show()
        {
            available = false;
            Console.WriteLine("[ads] Heyzap interstitial shown");
        }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        private static bool initialized;

        public static void Initialize(string gameId)
        {
            initialized = true;
        }

        /// <summary>
        /// True as soon as Initialize has run. Unity Ads reports ready only after an ad has loaded.
        /// </summary>
        public static bool IsReady()
        {
            return initialized;
        }

        public static void Show()
        {
            Console.WriteLine("[ads] Unity Ads ad shown");
        }
    }
}

namespace GoogleMobileAds.Api
{
    public class CustomNativeTemplateAd
    {
    }
}

public static class Vungle
{
    private static HashSet<string> loaded;

    public static void init(string appId, string[] placements)
    {
    }

    public static void loadAd(string id)
    {
        if (loaded == null)
            loaded = new HashSet<string>();
        loaded.Add(id);
    }

    public static void playAd(string id)
    {
        loaded?.Remove(id);
        Console.WriteLine("[ads] Vungle ad " + id + " played");
    }

    public static bool isAdvertAvailable(string id)
    {
        return loaded != null && loaded.Contains(id);
    }
}
