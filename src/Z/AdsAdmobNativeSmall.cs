using UnityEngine;
using GoogleMobileAds.Api;
using System;
namespace Z{
    public class AdsAdMobNativeSmall : AdsBehaviour{
        public static AdsAdMobNativeSmall _instance = null;

        NativeExpressAdView _NativeAdExpress;
        bool instantiated = false;

        bool adLoaded = false;
        bool shouldShow = false;
        public AdsAdMobNativeSmall(string _idAndroid, string _IdIOS, bool _testMode) {
            print("[AdsAdMobNativeSmall]" + " Constructor with parameters Called ");
            Configure(_idAndroid, _IdIOS, _testMode);
        }
        public override void Configure(string _idAndroid, string _IdIOS, bool _testMode)
        {
            base.Configure(_idAndroid, _IdIOS, _testMode);
        }
        protected override void Init()
        {
            base.Init();

            string bannerId = m_androidGameId;
#if UNITY_IOS
            bannerId = m_iosGameId;
#endif
           
            _NativeAdExpress = new NativeExpressAdView(bannerId, new AdSize(280, 80), AdPosition.TopRight);

            _NativeAdExpress.OnAdLoaded += this.HandleAdLoaded;
            _NativeAdExpress.OnAdFailedToLoad += this.HandleAdFailedToLoad;
            _NativeAdExpress.OnAdOpening += this.HandleAdOpened;
            _NativeAdExpress.OnAdClosed += this.HandleAdClosing;
            _NativeAdExpress.OnAdClosed += this.HandleAdClosed;
            _NativeAdExpress.OnAdLeavingApplication += this.HandleAdLeftApplication;

            loadBannerReq();

            instantiated = true;
        }

        public override void LoadAd()
        {
            base.LoadAd();
        }
        public override void ShowAd()
        {
            base.ShowAd();
            shouldShow = true;
            if (!instantiated)
            {
                print("[AdsAdMobNativeSmall]-> show () - error not instansiated");
                return;
            }
            print("[AdsAdMobNativeSmall]-> show ()");

            if (adLoaded)
            {
                _NativeAdExpress.Show();
            }
            else
            {
                print("[AdsAdMobNativeSmall]-> show () - creating request again");
                loadBannerReq();
            }
        }
        public override void HideAd()
        {
            base.HideAd();
            print("[AdsAdMobNativeSmall]-> hide ()");
            shouldShow = false;
            if (_NativeAdExpress != null)
            {
                _NativeAdExpress.Hide();
            }
        }
        public override bool isAdReady()
        {
            return base.isAdReady();
        }
        void loadBannerReq()
        {
            AdRequest request = new AdRequest.Builder()
                .AddExtra("color_bg", "#00FFFFFF")
                .Build();

            _NativeAdExpress.LoadAd(request);
        }
        public void HandleAdLoaded(object sender, EventArgs args)
        {
            print("[AdsAdMobNativeSmall]-> HandleAdLoaded event received.");

            adLoaded = true;
            if (shouldShow)
            {
                _NativeAdExpress.Show();
            }
            else
            {
                _NativeAdExpress.Hide();
            }
        }

        public void HandleAdFailedToLoad(object sender, EventArgs args)
        {
            print("[AdsAdMobNativeSmall]-> HandleAdFailedToLoad event received." + args.ToString());
        }

        public void HandleAdOpened(object sender, EventArgs args)
        {
            print("[AdsAdMobNativeSmall]-> HandleAdOpened event received.");
        }

        public void HandleAdClosing(object sender, EventArgs args)
        {
            print("[AdsAdMobNativeSmall]-> HandleAdClosing event received.");
        }

        public void HandleAdClosed(object sender, EventArgs args)
        {
            print("[AdsAdMobNativeSmall]-> HandleAdClosed event received.");

        }

        public void HandleAdLeftApplication(object sender, EventArgs args)
        {
            print("[AdsAdMobNativeSmall]-> HandleAdLeftApplication event received.");
        }


    }
}
