/*
 * Ad source whose readiness is the flag m_adisLoaded. The flag starts true and is switched by the
 * onReceiveAd and onFailedToReceiveAd callbacks, and isAdReady returns it directly without the
 * base log. ShowAd only logs, through base.ShowAd and LoadAd. The orientation is kept in
 * m_Orientation alongside the ids.
 */
using UnityEngine;

namespace Z{
public class AdsStratApp : AdsBehaviour {

    bool m_adisLoaded = true ;
    public enum InterstitalAdOrientation { InterstitalAdOrientationPortrait, InterstitalAdOrientationLandscape, InterstitalAdOrientationAutoRotation }
    public InterstitalAdOrientation m_Orientation = InterstitalAdOrientation.InterstitalAdOrientationAutoRotation;

    public AdsStratApp(string _idAndroid, string _IdIOS, bool _testMode, InterstitalAdOrientation _orientation) {
        Debug.Log("[AdsStratApp]" + " Constructor with parameters Called ");
        // Configure runs Init before the next line, so during Init the orientation is still the
        // field default, AutoRotation. The four-argument Configure sets the orientation first.
        Configure(_idAndroid, _IdIOS, _testMode);
        m_Orientation = _orientation;
    }
    public override void Configure(string _idAndroid, string _IdIOS, bool _testMode)
    {
        base.Configure(_idAndroid, _IdIOS, _testMode);
        Debug.Log(string.Format("[AdsStratApp]" + " Configure({0}, {1}, {2}) ", _idAndroid,_IdIOS,_testMode));
    }
    public void Configure(string _idAndroid, string _IdIOS, bool _testMode, InterstitalAdOrientation _orientation)
    {
        m_Orientation = _orientation;
        base.Configure(_idAndroid, _IdIOS, _testMode);
        Debug.Log(string.Format("[AdsStratApp]" + " Configure({0}, {1}, {2}) ", _idAndroid,_IdIOS,_testMode));
    }
    protected override void Init()
    {
        base.Init();
    }
    public void ShowSplashAd()
    {
    }

    public override void LoadAd()
    {
        base.LoadAd();
    }
    public void onReceiveAd()
    {
        Debug.Log("[AdsStratApp] onReceiveAd()");
        m_adisLoaded = true;
    }
    public void onFailedToReceiveAd()
    {
        Debug.Log("[AdsStratApp] onFailedToReceiveAd()");
        m_adisLoaded = false;
    }

    public override void ShowAd()
    {
        base.ShowAd();
        LoadAd();
    }
    public override void HideAd()
    {
        base.HideAd();
    }

    public override bool isAdReady()
    {
        return m_adisLoaded;
    }

    private static T GetRandomEnum<T>()
    {
        System.Array values = System.Enum.GetValues(typeof(T));
        // Random.Range with ints excludes the upper bound. For an enum with three values, such as
        // InterstitalAdOrientation, the index is therefore 0, 1 or 2.
        return (T)values.GetValue(UnityEngine.Random.Range(0, values.Length));
    }
}
}
