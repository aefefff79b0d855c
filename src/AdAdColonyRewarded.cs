/*
 * Rewarded video adapter whose constructor passes the ids and test mode to Configure; setup and
 * initialisation are left to RewardedAdsBehaviour, with these overrides adding only log lines.
 */
using UnityEngine;

public class AdAdColonyRewarded:RewardedAdsBehaviour{
    public AdAdColonyRewarded(string _idAndroid, string _IdIOS, bool _testMode){
        Debug.Log("[AdUnityRewarded] Constructor with parameters Called ");
        Configure(_idAndroid, _IdIOS, _testMode);
    }

    public override void Configure(string _idAndroid, string _IdIOS, bool _testMode){
        base.Configure(_idAndroid, _IdIOS, _testMode);
        Debug.Log(string.Format("[AdUnityRewarded] Configure({0}, {1}, {2}) ", _idAndroid, _IdIOS, _testMode));
    }

    protected override void Init(){
        base.Init(); 
    }
}
