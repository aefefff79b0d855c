/*
 * Defines four enumerations: interstitial ad providers, native ad sizes plus hide, banner ad
 * providers plus hideBanner, and a day or night game mode.
 */
using UnityEngine;
namespace Z
{
    public enum InterstitialAds
    {
        Custom,
        Unity,
        Admob,
        Startapp,
        AdColony,
        charboost,
        AppLovin,
        nil
    }
    public enum NativeAds
    {
        admob_small,
        admob_medium,
        admob_large,
        hide
    }
    public enum BannerAds
    {
        Custom,
        Admob,
        Startapp,
        hideBanner
    }
    public enum GameMode
    {
        day_mode,
        night_mode
    }
}
