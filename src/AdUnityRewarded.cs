/*
 * Unity Ads rewarded video source. Each frame Update polls the "rewardedVideo" placement and
 * copies its readiness into VideoIsLoaded, which reports to the RewardedVideoManager. ShowVideo
 * plays that placement only when it is ready. HandleShowResult then passes the result to the base
 * helpers, so the manager hears whether the video finished, was skipped or failed.
 */
using UnityEngine;
using UnityEngine.Advertisements;

/// 
/// This ad campaign can be tested from our Samples repo manually
/// https://github.com/UnityAds/Samples
/// 
public class AdUnityRewarded : RewardedAdsBehaviour {
public AdUnityRewarded(string _idAndroid, string _IdIOS, bool _testMode) {
    Debug.Log("[AdUnityRewarded]" + " Constructor with parameters Called ");
    Configure(_idAndroid, _IdIOS, _testMode);
}
public override void Configure(string _idAndroid, string _IdIOS, bool _testMode) {

    base.Configure(_idAndroid, _IdIOS, _testMode);
    Debug.Log(string.Format("[AdUnityRewarded]" + " Configure({0}, {1}, {2}) ", _idAndroid,_IdIOS,_testMode));
}
    /// <summary>
    /// Runs from base.Configure after the ids are stored. It starts the SDK with the id from
    /// Z.ZSettings.Instance.GetUnityId() rather than the ids passed in, and only when Advertisement
    /// is not already initialized.
    /// </summary>
    protected override void Init() {
        if (!Advertisement.isInitialized)
        {
            Advertisement.Initialize(Z.ZSettings.Instance.GetUnityId());
        }
        base.Init();
    }
// Use this for initialization
void Start () {

}

// Update is called once per frame
void Update () {
    // Each assignment is guarded by a change check, because every true assignment calls
    // AddIsLoaded on the manager and would do so every frame while the ad is ready.
    if (Advertisement.IsReady("rewardedVideo")) {
        if (!VideoIsLoaded) {
            VideoIsLoaded = true;
        }

    } else {
        if (VideoIsLoaded) {
            VideoIsLoaded = false;
        }
    }
}
public override void LoadVideo() {
    base.LoadVideo();
}
public override void ShowVideo() {
    if (Advertisement.IsReady("rewardedVideo")) {
        var options = new ShowOptions {resultCallback = HandleShowResult};
        Advertisement.Show("rewardedVideo", options);
    }
    base.ShowVideo();

}
private void HandleShowResult(ShowResult result) {
    switch (result)
    {
        case ShowResult.Finished:
            Debug.Log("The ad was successfully shown.");
            VideoFinishedPlaying();
            break;
        case ShowResult.Skipped:
            Debug.Log("The ad was skipped before reaching the end.");
            VideoSkipped();
            break;
        case ShowResult.Failed:
            Debug.LogError("The ad failed to be shown.");
            VideoFailedPlaying();
            break;
    }
}
}
