using UnityEngine;
using GoogleMobileAds.Api;


/// <summary>
/// Rewarded video adapter built on the shared RewardBasedVideoAd instance.
/// </summary>
public class AdAdMobRewarded : RewardedAdsBehaviour {
   
    private GoogleMobileAds.Api.RewardBasedVideoAd         _RewardBasedVideoAd;
	public AdAdMobRewarded(string _idAndroid, string _IdIOS, bool _testMode){
        Debug.Log("[AdAdMobRewarded] Constructor with parameters Called ");
        Configure(_idAndroid, _IdIOS, _testMode);
	}
    public override void Configure(string _idAndroid, string _IdIOS, bool _testMode){
        base.Configure(_idAndroid, _IdIOS, _testMode);
        Debug.Log(string.Format("[AdAdMobRewarded] Configure({0}, {1}, {2}) ", _idAndroid, _IdIOS, _testMode));
    }

    protected override void Init(){
        _RewardBasedVideoAd = RewardBasedVideoAd.Instance;
        // The first video request is issued before base.Init runs.
        requestVideoInterstitial();
        base.Init();
    }

    void Start () {

    }

    void Update () {
	
    }
    private void requestVideoInterstitial(){
        // The ad unit id comes from m_androidGameId, or m_iosGameId on iOS.
        string id = m_androidGameId;
#if UNITY_IOS
        id = m_iosGameId;
#endif
        Debug.Log("[AdAdMobRewarded]-> requestVideoInterstitial ()-ID:" + id);
        AdRequest request = new AdRequest.Builder()
            .AddTestDevice("SIMULATOR")
            .AddTestDevice("SIMULATOR")
            .AddKeyword("unity")
            .AddTestDevice("9447fcd54cca82815eac4bd52cb1e068")
            .AddTestDevice("0357a62210c240d1cfa598e2e5eac37d")
            .AddTestDevice("A21648848CC23F7F6A2213E7CF4FACA9")
            .AddTestDevice("4CA0C0DC800E10F0DFE9272D83B9E063")
            .AddTestDevice("94CBC8A1D54E270E0A0E8A510F207181")
            .AddTestDevice("b0f0b09db968e04bf98ae57c16537bca")
            .AddKeyword("unity")
            .Build();
            _RewardBasedVideoAd.LoadAd(request, id);
        // Removed first, so that each request leaves one subscription of each handler.
        _RewardBasedVideoAd.OnAdLoaded -= HandleAdLoaded;
        _RewardBasedVideoAd.OnAdLoaded += HandleAdLoaded;
        _RewardBasedVideoAd.OnAdFailedToLoad -= HandleAdFailedToLoad;
        _RewardBasedVideoAd.OnAdFailedToLoad += HandleAdFailedToLoad;
        _RewardBasedVideoAd.OnAdOpening -= HandleAdOpened;
        _RewardBasedVideoAd.OnAdOpening += HandleAdOpened;
        _RewardBasedVideoAd.OnAdClosed -= HandleAdClosing;
        _RewardBasedVideoAd.OnAdClosed += HandleAdClosing;
        _RewardBasedVideoAd.OnAdClosed -= HandleAdClosed;
        _RewardBasedVideoAd.OnAdClosed += HandleAdClosed;
        _RewardBasedVideoAd.OnAdLeavingApplication -= HandleAdLeftApplication;
        _RewardBasedVideoAd.OnAdLeavingApplication += HandleAdLeftApplication;

    }

   
    /// <summary>
    /// ShowVideo shows nothing until this flag is set.
    /// </summary>
    public void HandleAdLoaded(object sender, System.EventArgs args){
        Debug.Log("[AdmobRewardedIntertstitial]->HandleAdLoaded event received.");       
        VideoIsLoaded = true;
    }

    /// <summary>
    /// Reports the failure to the base behaviour and clears the flag, so ShowVideo will not show.
    /// </summary>
    public void HandleAdFailedToLoad(object sender, System.EventArgs args){
        Debug.Log("[AdmobRewardedIntertstitial]->HandleAdFailedToLoad event received.");
        VideoFailedPlaying();
        _VideoIsLoaded = false;

    }

    public void HandleAdOpened(object sender, System.EventArgs args){
        Debug.Log("[AdmobRewardedIntertstitial]->HandleAdOpened event received.");
        VideoStartedPlaying();
    }

    public void HandleAdClosing(object sender, System.EventArgs args){
        MonoBehaviour.print("[AdmobRewardedIntertstitial]->HandleAdClosing event received.");
        VideoFinishedPlaying();
    }

    /// <summary>
    /// Closing clears the flag, so the same video cannot be shown twice, and asks for the next video.
    /// </summary>
    public void HandleAdClosed(object sender, System.EventArgs args){
        Debug.Log("[AdmobRewardedIntertstitial]->HandleAdClosed event received.");
        _VideoIsLoaded = false;
        requestVideoInterstitial();
    }

    /// <summary>
    /// Leaving the application is reported as a skip, not as a finished video.
    /// </summary>
    public void HandleAdLeftApplication(object sender, System.EventArgs args){
        Debug.Log("[AdmobRewardedIntertstitial]->HandleAdLeftApplication event received.");
        VideoSkipped();
        _VideoIsLoaded = false;
    }
    /// <summary>
    /// Does nothing when no video has loaded; the caller gets no other signal.
    /// </summary>
    public override void ShowVideo(){
        Debug.LogError("Showing Unity Rewarded Video?:"+_VideoIsLoaded);
        if (_VideoIsLoaded){
            _RewardBasedVideoAd.Show();
        }
    }
}
