// Stand-in for the AppLovin Unity plugin: no network. With an SDK key, a preloaded interstitial is
// ready on the next frame; showing it uses it up and sends DISPLAYEDINTER then HIDDENINTER to the
// listener object as onAppLovinEventReceived. The listener is looked up by name when it is set.
using UnityEngine;

public static class AppLovin
{
    static string s_SdkKey;
    static bool s_Initialized;
    static bool s_Preloaded;
    static bool s_BannerShown;
    static GameObject s_Listener;

    public static void SetSdkKey(string sdkKey)
    {
        s_SdkKey = sdkKey;
    }

    public static void InitializeSdk()
    {
        s_Initialized = !string.IsNullOrEmpty(s_SdkKey);
    }

    public static void SetTestAdsEnabled(string enabled)
    {
    }

    public static void SetUnityAdListener(string gameObjectName)
    {
        s_Listener = GameObject.Find(gameObjectName);
    }

    public static void PreloadInterstitial()
    {
        if (s_Initialized)
        {
            Host.NextFrame(() => s_Preloaded = true);
        }
    }

    public static bool IsPreloadedInterstitialVideo()
    {
        return s_Preloaded;
    }

    public static void ShowInterstitial()
    {
        if (!s_Preloaded)
        {
            return;
        }
        s_Preloaded = false;
        Debug.Log("[AppLovin] interstitial shown");
        Send("DISPLAYEDINTER");
        Send("HIDDENINTER");
    }

    public static void ShowAd(float x, float y)
    {
        if (s_Initialized && !s_BannerShown)
        {
            s_BannerShown = true;
            Debug.Log("[AppLovin] banner shown");
        }
    }

    public static void HideAd()
    {
        if (s_BannerShown)
        {
            s_BannerShown = false;
            Debug.Log("[AppLovin] banner hidden");
        }
    }

    static void Send(string ev)
    {
        if (s_Listener)
        {
            s_Listener.SendMessage("onAppLovinEventReceived", ev);
        }
    }

    internal static void Reset()
    {
        s_SdkKey = null;
        s_Initialized = s_Preloaded = s_BannerShown = false;
        s_Listener = null;
    }
}
