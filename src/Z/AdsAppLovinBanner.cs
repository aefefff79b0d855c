/*
 * AppLovin banner wrapper whose ShowAd and HideAd call the static AppLovin banner methods
 * directly. The SDK key and initialization come from AdsAppLovin.Init, so the ids passed here are
 * only stored and logged.
 */
using UnityEngine;

namespace Z{
public class AdsAppLovinBanner : AdsBehaviour {
    bool instantiated = false;

    bool adLoaded = false;
    bool shouldShow = false;
    

   

    public AdsAppLovinBanner() {
        Configure(string.Empty, string.Empty, false);
        // Init already ran inside Configure, so it runs twice here; its only effect is setting
        // instantiated.
        Init();
    }
    public AdsAppLovinBanner(string _idAndroid, string _IdIOS, bool _testMode) {
        print("[AdApplovinBanner]" + " Constructor with parameters Called ");
        Configure(_idAndroid, _IdIOS, _testMode);
    }

    /// <summary>
    /// Passes empty ids and keeps just the test flag, since this class never reads the ids.
    /// </summary>
    public void Configure(bool m_testMode)
    {
        Configure(string.Empty, string.Empty,m_testMode);
    }

    public override void Configure(string _idAndroid, string _IdIOS, bool _testMode)
    {
        base.Configure(_idAndroid, _IdIOS, _testMode);
        print(string.Format("[AdApplovinBanner]" + " Configure({0}, {1}, {2}) ", _idAndroid,_IdIOS,_testMode));
    }
    protected override void Init()
    {
        base.Init();

        instantiated = true;
    }

    public override void LoadAd()
    {
        base.LoadAd();
    }
    public override void ShowAd()
    {
        base.ShowAd();
        print("[ApplovinBanner]-> show ()");
        AppLovin.ShowAd(-20000f, -40000f);
    }
    public override void HideAd()
    {
        base.HideAd();
        print("[ApplovinBanner]-> hide ()");
        shouldShow = false;
        AppLovin.HideAd();
    }
    public override bool isAdReady()
    {
        return base.isAdReady();
    }
}
}
