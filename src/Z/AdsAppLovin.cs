using System;
using UnityEngine;
namespace Z{
    public class AdsAppLovin : AdsBehaviour {
        AdsAppLovinBanner _banner;
        AdsAppLovinInterstitial _interstitial;

        public AdsAppLovin() {

        }
        public override void Configure(string _idAndroid, string _IdIOS, bool _testMode)
        {
            base.Configure(_idAndroid, _IdIOS, _testMode);
        
            Debug.Log(string.Format("[AdsAppLovinInterstitial]" + " Configure({0}, {1}, {2}) ", _idAndroid,_IdIOS,_testMode));
        }

        public void ConfigureListener(AdsAppLovinBanner m_banner = null,AdsAppLovinInterstitial m_interstitial = null)
        {
            SetBannerLisntener(m_banner);
            SetInterstitialLisntener(m_interstitial);
        }
        protected override void Init() {
            base.Init();
        
            string _id = null;
#if UNITY_ANDROID
            _id = m_androidGameId;
#elif UNITY_IOS
            _id = m_iosGameId;
#endif
            AppLovin.SetSdkKey(_id);
            AppLovin.InitializeSdk();
            AppLovin.PreloadInterstitial();
            AppLovin.SetTestAdsEnabled(m_enableTestMode.ToString());
            AppLovin.SetUnityAdListener(gameObject.name);
        }

        void SetBannerLisntener(AdsAppLovinBanner m_object)
        {
            if (m_object != null) {
                _banner = m_object;
            }
        }
        void SetInterstitialLisntener(AdsAppLovinInterstitial m_object)
        {
            if (m_object != null) {
                _interstitial = m_object;               
            }
        }
        void onAppLovinEventReceived(string ev)
        {
            if (ev.Contains("DISPLAYEDINTER")){
  
            }else if (ev.Contains("HIDDENINTER")) {
                AppLovin.PreloadInterstitial();
            }
            else if (ev.Contains("LOADEDINTER"))
            {
            }
            else if (ev.Equals("LOADINTERFAILED"))
            {
            }
        }
    }
}
