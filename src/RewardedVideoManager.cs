/*
 * Joins a Unity Ads component and an AdMob rewarded-video component behind one interface and
 * passes their results on as two events. Awake adds both components to this GameObject, gives each
 * a reference back to this manager and configures each with Android and iOS ids from ZSettings.
 * AddIsLoaded raises RewardedVideoLoaded and VideoFinishedPlaying raises RewardedVideoCompleted
 * for listeners such as UI helpers.
 */
using UnityEngine;
using System;

public class RewardedVideoManager : MonoBehaviour {

    public event Action RewardedVideoCompleted;
    public event Action RewardedVideoLoaded;
    bool _RewardedVideoLoaded = false;

    AdUnityRewarded _UnityRewardedAd;
    AdAdMobRewarded _AdMobRewarded;
    RewardedAdsBehaviour _LoadedVideo;

    private void Awake()
    {
        Debug.Log("[RewardedVideoManager] Awaken");

        _UnityRewardedAd = gameObject.AddComponent<AdUnityRewarded>();
        _UnityRewardedAd._RewardedVideoManager = this;

        _UnityRewardedAd.Configure(Z.ZSettings.Instance.UnityAppId_Android,Z.ZSettings.Instance.UnityAppId_iOS, false);

        _AdMobRewarded = gameObject.AddComponent<AdAdMobRewarded>();
        _AdMobRewarded._RewardedVideoManager = this;

        _AdMobRewarded.Configure(Z.ZSettings.Instance.AdMobRewardedVideoId_Android, Z.ZSettings.Instance.AdMobRewardedVideoId_iOS, false);
    }

    public bool IsRewardedVideoLoaded
    {
        get { return _RewardedVideoLoaded; }
    }

    public virtual void ShowRewardedVideo()
    {
        // Unity Ads comes first. AdMob is tried only when Unity has no loaded video, and nothing
        // happens when neither has one.
        if (_UnityRewardedAd.IsVideoLoaded())
        {
            _UnityRewardedAd.ShowVideo();
        }

        else if (_AdMobRewarded.IsVideoLoaded())
        {
            _AdMobRewarded.ShowVideo();
        }
    }

    public void AddIsLoaded(RewardedAdsBehaviour m_ad)
    {
        // This flag is never reset in this class, and _LoadedVideo keeps the first ad reported.
        _RewardedVideoLoaded = true;
        
        if (_LoadedVideo == null)
        {
            _LoadedVideo = m_ad;
        }
        
        if (RewardedVideoLoaded != null)
        {
            RewardedVideoLoaded();
        }
    }

    public void VideoStartedPlaying(RewardedAdsBehaviour m_ad)
    {
    }

    public void VideoFinishedPlaying(RewardedAdsBehaviour m_ad)
    {
        if (RewardedVideoCompleted != null)
        {
            RewardedVideoCompleted();
        }
    }

    public void VideoSkipped(RewardedAdsBehaviour m_ad)
    {
    }

    public void VideoFailedPlaying(RewardedAdsBehaviour m_ad)
    {
    }
}
