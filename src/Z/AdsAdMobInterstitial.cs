using System;

using UnityEngine;
using Z;
using GoogleMobileAds.Api;

namespace Z{
    /// <summary>
    /// Interstitial adapter that asks for a new ad after each one is closed.
    /// </summary>
    public class AdsAdMobInterstitial : AdsBehaviour{
        private InterstitialAd interstitial;
        private bool instantiated = false;
        private bool isLoaded = false;
        private bool isLoadingInProgress = false;
        public AdsAdMobInterstitial(string _idAndroid, string _IdIOS, bool _testMode){
            Debug.Log("[AdsAdMobInterstitial] Constructor with parameters Called ");
            Configure(_idAndroid, _IdIOS, _testMode);
        }

        public override void Configure(string _idAndroid, string _IdIOS, bool _testMode){
            base.Configure(_idAndroid, _IdIOS, _testMode);
            Debug.Log(string.Format("[AdsAdMobInterstitial] Configure({0}, {1}, {2}) ", _idAndroid, _IdIOS, _testMode));
        }

        protected override void Init(){
            base.Init();
            string id = m_androidGameId;
#if UNITY_IOS
            id = m_iosGameId;
#endif
            Debug.Log("[AdsAdMobInterstitial]-> instantiateInterstitital ()-ID:" + id);
            // Initialize an InterstitialAd.
            interstitial = new InterstitialAd(id);

            // Must be set before requestInterstitial, which does nothing until this flag is true.
            instantiated = true;
            // Register for ad events.
            interstitial.OnAdLoaded += HandleAdLoaded;
            interstitial.OnAdFailedToLoad += HandleAdFailedToLoad;
            interstitial.OnAdOpening += HandleAdOpened;
            // OnAdClosed calls HandleAdClosing and then HandleAdClosed, in subscription order.
            interstitial.OnAdClosed += HandleAdClosing;
            interstitial.OnAdClosed += HandleAdClosed;
            interstitial.OnAdLeavingApplication += HandleAdLeftApplication;
            requestInterstitial();
        }

        public void requestInterstitial() {
            // No request is made while an ad is already loaded.
            if (isLoaded) {
                return;
            }
            if (!instantiated)
            {
                Debug.Log("[AdsAdMobInterstitial]-> requestInterstitial () - error not instansiated");
                return;
            }
            Debug.Log("[AdsAdMobInterstitial]-> requestInterstitial ()");


            AdRequest request = new AdRequest.Builder()
                .AddTestDevice(AdRequest.TestDeviceSimulator)
                .AddTestDevice("9447fcd54cca82815eac4bd52cb1e068")
                .AddTestDevice("0357a62210c240d1cfa598e2e5eac37d")
                .AddTestDevice("A21648848CC23F7F6A2213E7CF4FACA9")
                .AddTestDevice("4CA0C0DC800E10F0DFE9272D83B9E063")
                .AddTestDevice("94CBC8A1D54E270E0A0E8A510F207181")
                .AddTestDevice("b0f0b09db968e04bf98ae57c16537bca")
                .Build();
            interstitial.LoadAd(request);
            // Cleared again by the loaded and failed handlers.
            isLoadingInProgress = true;
        }
        public override void LoadAd(){
            base.LoadAd();
            // Does nothing before Init has created the interstitial.
            if (interstitial != null)
            {
                requestInterstitial();
            }
        }

        public override void ShowAd(){
            base.ShowAd();
           
            // When nothing is ready, this call only starts a load, so the caller has to call
            // ShowAd again after it completes.
            if (isLoaded & !isLoadingInProgress)
            {
               
                interstitial.Show();
            }
            else
            {               
               requestInterstitial();
            }
        }

        public override void HideAd()
        {
            // The interstitial is closed by the user, not by this call.
            base.HideAd();
        }

        public override bool isAdReady(){
            return isLoaded;
        }

        #region Interstitial callback handlers

        public void HandleAdLoaded(object sender, EventArgs args){
            Debug.Log("[AdsAdMobInterstitial]->HandleAdLoaded event received.");
            isLoaded = true;
            isLoadingInProgress = false;
        }

        /// <summary>
        /// There is no retry here; the next LoadAd or ShowAd makes a new request.
        /// </summary>
        public void HandleAdFailedToLoad(object sender, EventArgs args){
            Debug.Log("[AdsAdMobInterstitial]->HandleAdFailedToLoad event received.");
            isLoaded = false;
            isLoadingInProgress = false;
        }

        public void HandleAdOpened(object sender, EventArgs args){
            Debug.Log("[AdsAdMobInterstitial]->HandleAdOpened event received."); 
        }

        public void HandleAdClosing(object sender, EventArgs args){
            Debug.Log("[AdsAdMobInterstitial]->HandleAdClosing event received.");
            // Cleared first, because requestInterstitial returns early while isLoaded is true. A shown
            // interstitial can't load again, so Init makes a new one and requests it.
            isLoaded = false;
            Init();

        }

        public void HandleAdClosed(object sender, EventArgs args){
            Debug.Log("[AdsAdMobInterstitial]->HandleAdClosed event received.");
            isLoaded = false;
        }

        public void HandleAdLeftApplication(object sender, EventArgs args){
            Debug.Log("[AdsAdMobInterstitial]->HandleAdLeftApplication event received.");
            // Cleared so ShowAd requests a new ad instead of showing this one again.
            isLoaded = false;
        }
        #endregion
    }

}
