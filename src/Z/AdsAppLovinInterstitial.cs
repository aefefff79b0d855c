/*
 * AppLovin interstitial wrapper that reports ready, and shows, only when AppLovin has a preloaded
 * interstitial. Preloading happens in AdsAppLovin, once in its Init and again after each
 * HIDDENINTER event, so a new ad is loaded after each one closes.
 */
using UnityEngine;
namespace Z{
public class AdsAppLovinInterstitial : AdsBehaviour {
    

    public AdsAppLovinInterstitial() {
        Configure(string.Empty, string.Empty, false);
        // Runs Init a second time after the call inside Configure, so its log line prints twice.
        Init();
    }
    public AdsAppLovinInterstitial(string _idAndroid, string _IdIOS, bool _testMode) {
        print("[AdsAppLovinInterstitial]" + " Constructor with parameters Called ");
        Configure(_idAndroid, _IdIOS, _testMode);
    }

    public void Configure(bool m_testMode)
    {
        Configure(string.Empty, string.Empty,m_testMode);
    }

    public override void Configure(string _idAndroid, string _IdIOS, bool _testMode)
    {
        base.Configure(_idAndroid, _IdIOS, _testMode);
        print(string.Format("[AdsAppLovinInterstitial]" + " Configure({0}, {1}, {2}) ", _idAndroid,_IdIOS,_testMode));
    }
    protected override void Init()
    {
        base.Init();

        print("[AdsAppLovinInterstitial] Init ()");
    }

    public override void LoadAd()
    {
        base.LoadAd();
    }
    public override void ShowAd()
    {
        base.ShowAd();
        
        if (AppLovin.IsPreloadedInterstitialVideo())
        {
            AppLovin.ShowInterstitial();
        }
        else
        {
            Debug.Log("Applovin Advertisment not ready");
        }
    }
    public override void HideAd()
    {
        base.HideAd();
    }
    public override bool isAdReady()
    {
        // Skips base.isAdReady, so there is no log line and no fixed true; the answer comes from
        // AppLovin alone.
        return AppLovin.IsPreloadedInterstitialVideo();
    }

  
}
}
