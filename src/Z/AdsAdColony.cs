/*
 * Ad adapter that passes configuration, loading, showing and hiding to AdsBehaviour, and keeps
 * Android and iOS zone ids next to the base ids. The constructor and the five-argument Configure
 * both store the zone ids and pass the other values to the base Configure. LoadAd returns after
 * the base call until IsAdInitialized is set. isAdReady starts a load whenever IsAdAvailable is
 * false, then reports that flag.
 */
using Z;
using UnityEngine;

namespace Z{
    public class AdsAdColony : AdsBehaviour {
        private bool IsAdInitialized = false;
        private bool IsAdAvailable = false;
        string[] zoneIDs;
        protected string m_ZoneId_Android = string.Empty;
        protected string m_ZoneId_iOS = string.Empty;

        public AdsAdColony(string _idAndroid, string _IdIOS, bool _testMode,string _zoneIdAndroid,string _zoneIdiOS){
            Debug.Log("[AdsAdColony] Constructor with parameters Called ");
            // The base configuration runs before the zone ids are stored here, while the
            // five-argument overload stores them first.
            Configure(_idAndroid, _IdIOS, _testMode);
            this.m_ZoneId_Android = _zoneIdAndroid;
            this.m_ZoneId_iOS = _zoneIdiOS;
        }

        public override void Configure(string _idAndroid, string _IdIOS, bool _testMode){
            base.Configure(_idAndroid, _IdIOS, _testMode);
            Debug.Log(string.Format("[AdsAdColony] Configure({0}, {1}, {2}) ", _idAndroid, _IdIOS, _testMode));
        }
        public void Configure(string _idAndroid, string _IdIOS, bool _testMode, string _zoneIdAndroid, string _zoneIdiOS){        
            this.m_ZoneId_Android = _zoneIdAndroid;
            this.m_ZoneId_iOS = _zoneIdiOS;
            base.Configure(_idAndroid, _IdIOS, _testMode);
            Debug.Log(string.Format("[AdsAdColony] Configure({0}, {1}, {2}) ", _idAndroid, _IdIOS, _testMode));
        }
        protected override void Init(){
            base.Init();
            Debug.Log("[AdsAdColony] Init called");
        }

        public void ConfigureAds(){
            
        }

        public override void LoadAd(){
            base.LoadAd();
            if (!IsAdInitialized){
                return;
            }
        }

        public override void ShowAd( )    {
            base.ShowAd();
        }

        public override void HideAd()
        {
            base.HideAd();
        }

        public override bool isAdReady()
        {
            if (!IsAdAvailable){
                Debug.Log("[AdsAdColony] IsAdAvailable = false");
                // Goes through this class's override, so base.LoadAd runs before the
                // IsAdInitialized check.
                this.LoadAd(); 
            }
            return IsAdAvailable;
        }
    }


}
