using System;

using UnityEngine;
using Z;
using GoogleMobileAds.Api;

namespace Z
{
    /// <summary>
    /// Top-left banner whose visibility follows the last ShowAd or HideAd call, even when the load
    /// completes later.
    /// </summary>
    public class AdsAdMobBanner : AdsBehaviour
    {
        private BannerView bannerView;

        bool instantiated;
        bool adLoaded;
        /// <summary>
        /// Last requested visibility, applied when a load completes.
        /// </summary>
        bool shouldShow;
        public AdsAdMobBanner(string _idAndroid, string _IdIOS, bool _testMode)
        {
            Debug.Log("[AdsAdMobBanner] Constructor with parameters Called ");
            Configure(_idAndroid, _IdIOS, _testMode);
        }

        public override void Configure(string _idAndroid, string _IdIOS, bool _testMode)
        {
            base.Configure(_idAndroid, _IdIOS, _testMode);
        }

        protected override void Init()
        {
            base.Init();
            string id = m_androidGameId;
#if UNITY_IOS
            id = m_iosGameId;
#endif
            // The ad unit id comes from m_androidGameId, or m_iosGameId on iOS.
            bannerView = new BannerView(id, AdSize.Banner, AdPosition.TopLeft);
            bannerView.OnAdLoaded += HandleAdLoaded;
            bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
            bannerView.OnAdOpening += HandleAdOpened;
            bannerView.OnAdClosed += HandleAdClosing;
            // OnAdClosed calls both handlers, and both only log.
            bannerView.OnAdClosed += HandleAdClosed;
            bannerView.OnAdLeavingApplication += HandleAdLeftApplication;
            loadBannerReq();
            // Set only after the first request is made.
            instantiated = true;
        }

        public override void LoadAd()
        {
            base.LoadAd();

        }

        public override void ShowAd()
        {
            base.ShowAd();
            // Recorded before the checks so a banner that loads later is shown.
            shouldShow = true;

            if (!instantiated)
            {
                MonoBehaviour.print("[AdmobBanner]-> show () - error not instansiated");
                return;
            }
            MonoBehaviour.print("[AdmobBanner]-> show ()");
            if (adLoaded)
            {

                bannerView.Show();
            }
            else
            {
                MonoBehaviour.print("[AdmobBanner]-> show () - creating request again");
                // HandleAdLoaded shows this banner once it arrives, because shouldShow is already
                // true.
                loadBannerReq();

            }
        }

        public override void HideAd()
        {
            base.HideAd();
            MonoBehaviour.print("[AdmobBanner]-> hide ()");
            shouldShow = false;
            // Needs Init to have created bannerView.
            bannerView.Hide();
        }

        public override bool isAdReady()
        {
            return adLoaded;
        }

        public static AdmobBanner _instance = null;

        #region Banner callback handlers
        void loadBannerReq() {
            AdRequest request = new AdRequest.Builder()
           .AddTestDevice(AdRequest.TestDeviceSimulator)
           .AddTestDevice("9447fcd54cca82815eac4bd52cb1e068")
            .AddTestDevice("0357a62210c240d1cfa598e2e5eac37d")
            .AddTestDevice("A21648848CC23F7F6A2213E7CF4FACA9")
            .AddTestDevice("4CA0C0DC800E10F0DFE9272D83B9E063")
            .AddTestDevice("94CBC8A1D54E270E0A0E8A510F207181")
            .AddTestDevice("b0f0b09db968e04bf98ae57c16537bca")
            .Build();
            bannerView.LoadAd(request);
        }

        public void HandleAdLoaded(object sender, EventArgs args){
            MonoBehaviour.print("HandleAdLoaded event received.");
            adLoaded = true;
            // A banner that loads after HideAd stays hidden.
            if (shouldShow)
            {
                bannerView.Show();
            }
            else
            {
                bannerView.Hide();
            }
        }

        public void HandleAdFailedToLoad(object sender, EventArgs args){
            MonoBehaviour.print(
                "HandleAdFailedToLoad event received." + args.ToString());
            // There is no retry here; the next ShowAd makes a new request.
            adLoaded = false;
        }

        public void HandleAdOpened(object sender, EventArgs args){
            MonoBehaviour.print("HandleAdOpened event received.");
        }

        public void HandleAdClosing(object sender, EventArgs args){
            MonoBehaviour.print("HandleAdClosing event received.");
        }

        public void HandleAdClosed(object sender, EventArgs args){
            MonoBehaviour.print("HandleAdClosed event received.");
        }

        public void HandleAdLeftApplication(object sender, EventArgs args){
            MonoBehaviour.print("HandleAdLeftApplication event received.");
        }
        #endregion
    }
}
