using UnityEngine;
using UnityEngine.Advertisements;

namespace Z{
    /*
     *	https://unity3d.com/learn/tutorials/topics/ads/interstitial-ad
     */

    public class AdsUnity : AdsBehaviour {
        public AdsUnity(string _idAndroid, string _IdIOS, bool _testMode) {
            Debug.Log("[AdsUnity]" + " Constructor with parameters Called ");
            Configure(_idAndroid, _IdIOS, _testMode);
        }
        public override void Configure(string _idAndroid, string _IdIOS, bool _testMode) {

            base.Configure(_idAndroid, _IdIOS, _testMode);        
        }
        protected override void Init() {
            base.Init();
            string _id = null;
#if UNITY_ANDROID
            _id = m_androidGameId;
#elif UNITY_IOS
            _id = m_iosGameId;
#endif
            if (string.IsNullOrEmpty(_id))
            {
                Debug.LogError("Failed to initialize Unity Ads. Game ID is null or empty.");
            }
            else if (!Advertisement.isSupported)
            {
                Debug.LogWarning("Unable to initialize Unity Ads. Platform not supported.");
            }
            else if (Advertisement.isInitialized)
            {
                Debug.Log("Unity Ads is already initialized.");
            }
            else
            {
                Advertisement.Initialize(_id, m_enableTestMode);
            }
        }

        public override void LoadAd()
        {
            base.LoadAd();
        }
        public override void ShowAd()
        {
            base.ShowAd();
            if (Advertisement.IsReady())
            {
                var options = new ShowOptions {resultCallback = HandleShowResult};
                Advertisement.Show(null, options);
            }
            else
            {
                Debug.Log("Unity Advertisment not ready");
            }

        }
        public override void HideAd()
        {
            base.HideAd();
        }
        public override bool isAdReady()
        {             
            return Advertisement.IsReady();
        }



        private void HandleShowResult (ShowResult result) {
            switch (result) {
            case ShowResult.Finished:
                Debug.Log ("Video completed. User rewarded [any] credits.");
                break;
            case ShowResult.Skipped:
                Debug.LogWarning ("Video was skipped.");
                break;
            case ShowResult.Failed:
                Debug.LogError ("Video failed to show.");
                break;
            }
        }
    }
}
