/*
 * Base class for rewarded video sources. Configure stores the platform ids and the test flag,
 * marks the instance configured and then calls the virtual Init, so subclasses start their SDK
 * with these fields already set. Loaded state and playback events go to the RewardedVideoManager
 * in _RewardedVideoManager, passing this instance so the manager can tell sources apart.
 */
using UnityEngine;

public class RewardedAdsBehaviour : MonoBehaviour {
    protected bool m_enableTestMode = false;
    protected bool m_Configued = false;

    protected bool _VideoIsLoaded = false;
    protected bool VideoIsLoaded {
        get{ return _VideoIsLoaded;}
        // Only a true value reaches the manager, and every true assignment calls AddIsLoaded
        // again. _RewardedVideoManager must be assigned before that happens.
        set{ _VideoIsLoaded = value;
            if(_VideoIsLoaded){
                _RewardedVideoManager.AddIsLoaded(this);
            }
            
        
        }
    }
    public RewardedVideoManager _RewardedVideoManager;
    public bool _logEnabled = true;
    protected string m_androidGameId = string.Empty;
    protected string m_iosGameId = string.Empty;


    protected RewardedAdsBehaviour() {

    }
    public RewardedAdsBehaviour(string _idAndroid, string _IdIOS, bool _testMode) {
        Debug.Log("[AdsBehaviour]" + " Constructor with parameters Called ");
        Configure(_idAndroid, _IdIOS, _testMode);
    }

    public virtual void Configure(string _idAndroid, string _IdIOS, bool _testMode) {
        m_androidGameId = _idAndroid;
        m_iosGameId = _IdIOS;
        m_enableTestMode = _testMode;

        m_Configued = true;
        Init();
    }

    protected virtual void Awake() {

    }

    protected virtual void Init() {

    }

    public  bool IsVideoLoaded() {
        return _VideoIsLoaded;
    }
    public virtual void LoadVideo() {
    }
    public virtual void ShowVideo() {
    }

    protected void VideoStartedPlaying() {
        _RewardedVideoManager.VideoStartedPlaying(this);
    }
    protected void VideoFinishedPlaying() {
        _RewardedVideoManager.VideoFinishedPlaying(this);
    }
    protected void VideoSkipped() {
        _RewardedVideoManager.VideoSkipped(this);
    }
    protected void VideoFailedPlaying() {
        _RewardedVideoManager.VideoFailedPlaying(this);
    }


}
