using UnityEngine;

#if UNITY_EDITOR
#endif

namespace Z
{
    public class ZSettings : ScriptableObject
    {
        private const string ZSettingsAssetName = "ZSettings";
        private const string ZSettingsPath = "ZPlugins/Resources";
        private const string ZSettingsAssetExtension = ".asset";
        private static ZSettings instance;

        #region Public Properties
        [SerializeField]
        [Tooltip("Android")]
        public string BundleId_Android = "Bundle ID (Android) Goes Here";
        [SerializeField]
        public string UnityAppId_Android = "Unity Android ID Goes Here";
        [SerializeField]
        public string ApplovinSDKkey_Android = "Applovin SDK key for Android Goes Here";
        [SerializeField]
        public string AdMobBannerId_Android = "AdMob Banner ID Goes Here";
        [SerializeField]
        public string AdMobInterstitialId_Android = "AdMob Interstitial ID Goes Here";
        [SerializeField]
        public string AdMobRewardedVideoId_Android = "AdMob Rewarded Video ID Goes Here";
        [SerializeField]
        public string Admob_Native_Small_Android = "AdMob Native Small Video ID Goes Here";
        [SerializeField]
        string _Chartboost_Id_Android = "Chartboost Id App ID Goes Here";
        [SerializeField]
        string _Chartboost_Signature_Android = "Chartboost Signature Goes Here";
        [SerializeField]
        public string ADColonyAppId_Android = "Adcolony App ID Goes Here";
        [SerializeField]
        public string ADColonyZoneId_Android = "Adcolony Zone ID Goes Here";
        [SerializeField]
        public string StartAppId_Android = "StartApp ID Goes Here";
        [SerializeField]
        public string RateLink_Android = "Rate Link for Android Goes Here";
        [SerializeField]
        public string MoreAppLink_Android = "MoreApp Link for Android Goes Here";

        //------------ iOS
        [Tooltip("iOS")]
        [SerializeField]
        public string BundleId_iOS = "Bundle ID (iOS) Goes Here";
        [SerializeField]
        public string UnityAppId_iOS = "Unity iOS ID Goes Here";
        [SerializeField]
        public string ApplovinSDKkey_iOS = "Applovin SDK key for iOS Goes Here";
        [SerializeField]
        public string AdMobBannerId_iOS = "AdMob Banner ID Goes Here";
        [SerializeField]
        public string AdMobInterstitialId_iOS = "AdMob Interstitial ID Goes Here";
        [SerializeField]
        public string AdMobRewardedVideoId_iOS = "AdMob Rewarded Video ID Goes Here";
        [SerializeField]
        public string Admob_Native_Small_iOS = "AdMob Native Small Video ID Goes Here";
        [SerializeField]
        string _Chartboost_Id_iOS = "Chartboost Id App ID Goes Here";
        [SerializeField]
        string _Chartboost_Signature_iOS = "Chartboost Signature Goes Here";
        [SerializeField]
        public string ADColonyAppId_iOS = "Adcolony App ID Goes Here";
        [SerializeField]
        public string ADColonyZoneId_iOS = "Adcolony Zone ID Goes Here";
        [SerializeField]
        public string StartAppId_iOS = "StartApp ID Goes Here";
        [SerializeField]
        public string RateLink_iOS = "Rate Link for iOS Goes Here";
        [SerializeField]
        public string MoreAppLink_iOS = "MoreApp Link for iOS Goes Here";

        ////------
        [Tooltip("Socail")]
        [SerializeField]
        public string facebook_link = "facebook page link Goes Here";
        [SerializeField]
        public string twitter_link = "twitter profile link Goes Here";
        [SerializeField]
        public string googleplus_link = "google-plus page link Goes Here";

        #endregion

        public static ZSettings Instance
        {
            get
            {
                if (ZSettings.instance == null)
                {
                    ZSettings.instance = Resources.Load(ZSettingsAssetName) as ZSettings;

                    if (ZSettings.instance == null)
                    {
                        // If not found, autocreate the asset object.
                        ZSettings.instance = ScriptableObject.CreateInstance<ZSettings>();
                    }
                }

                return ZSettings.instance;
            }
        }

        public void SetDefaults()
        {
            this.BundleId_Android = "Bundle ID (Android) Goes Here";
            this.UnityAppId_Android = "Unity Android ID Goes Here";
            this.ApplovinSDKkey_Android = "Applovin SDK key for Android Goes Here";
            this.AdMobBannerId_Android = "AdMob Banner ID Goes Here";
            this.AdMobInterstitialId_Android = "AdMob Interstitial ID Goes Here";
            this.AdMobRewardedVideoId_Android = "AdMob Rewarded Video ID Goes Here";
            this.Admob_Native_Small_Android = "AdMob Native Small Video ID Goes Here";
            this._Chartboost_Id_Android = "Chartboost Id App ID Goes Here";
            this._Chartboost_Signature_Android = "Chartboost Signature Goes Here";
            this.ADColonyAppId_Android = "Adcolony App ID Goes Here";
            this.ADColonyZoneId_Android = "Adcolony Zone ID Goes Here";
            this.StartAppId_Android = "StartApp ID Goes Here";
            this.RateLink_Android = "Rate Link for Android Goes Here";
            this.MoreAppLink_Android = "MoreApp Link for Android Goes Here";

            this.BundleId_iOS = "Bundle ID (iOS) Goes Here";
            this.UnityAppId_iOS = "Unity iOS ID Goes Here";
            this.ApplovinSDKkey_iOS = "Applovin SDK key for iOS Goes Here";
            this.AdMobBannerId_iOS = "AdMob Banner ID Goes Here";
            this.AdMobInterstitialId_iOS = "AdMob Interstitial ID Goes Here";
            this.AdMobRewardedVideoId_iOS = "AdMob Rewarded Video ID Goes Here";
            this.Admob_Native_Small_iOS = "AdMob Native Small Video ID Goes Here";
            this._Chartboost_Id_iOS = "Chartboost Id App ID Goes Here";
            this._Chartboost_Signature_iOS = "Chartboost Signature Goes Here";
            this.ADColonyAppId_iOS = "Adcolony App ID Goes Here";
            this.ADColonyZoneId_iOS = "Adcolony Zone ID Goes Here";
            this.StartAppId_iOS = "StartApp ID Goes Here";
            this.RateLink_iOS = "Rate Link for iOS Goes Here";
            this.MoreAppLink_iOS = "MoreApp Link for iOS Goes Here";

            this.facebook_link = "facebook page link Goes Here";
            this.twitter_link = "twitter profile link Goes Here";
            this.googleplus_link = "google-plus page link Goes Here";
            DirtyEditor();
        }




        public string Chartboost_Id_Android
        {
            get
            {
                return this._Chartboost_Id_Android;
            }

            set
            {
                this._Chartboost_Id_Android = value;
                DirtyEditor();
            }
        }

        public string Chartboost_Signature_Android
        {
            get
            {
                return this._Chartboost_Signature_Android;
            }

            set
            {
                this._Chartboost_Signature_Android = value;
                DirtyEditor();
            }
        }

        public string Chartboost_Id_iOS
        {
            get
            {
                return this._Chartboost_Id_iOS;
            }

            set
            {
                this._Chartboost_Id_iOS = value;
                DirtyEditor();
            }
        }

        public string Chartboost_Signature_iOS
        {
            get
            {
                return this._Chartboost_Signature_iOS;
            }

            set
            {
                this._Chartboost_Signature_iOS = value;
                DirtyEditor();
            }
        }


        public string Chartboost_Id
        {
            get
            {
                string ReturnString = _Chartboost_Id_Android;
#if UNITY_IOS
                ReturnString = _Chartboost_Id_iOS;
#endif

                return ReturnString;
            }
        }

        public string Chartboost_Signature
        {
            get
            {
                string ReturnString = _Chartboost_Signature_Android;
#if UNITY_IOS
                ReturnString = _Chartboost_Signature_iOS;
#endif

                return ReturnString;
            }
        }



        #region ------------- Android Setters -----------------
        public void SetBundleId_Android(string m_BundleId_Android)
        {
            this.BundleId_Android = m_BundleId_Android;
            DirtyEditor();
        }
        public void SetUnityAppId_Android(string m_UnityAppId_Android)
        {
            this.UnityAppId_Android = m_UnityAppId_Android;
            DirtyEditor();
        }
        public void SetApplovinSDKkey_Android(string m_ApplovinSDKkey_Android)
        {
            this.ApplovinSDKkey_Android = m_ApplovinSDKkey_Android;
            DirtyEditor();
        }
        public void SetAdMobBannerId_Android(string m_AdMobBannerId_Android)
        {
            this.AdMobBannerId_Android = m_AdMobBannerId_Android;
            DirtyEditor();
        }
        public void SetAdMobInterstitialId_Android(string m_AdMobInterstitialId_Android)
        {
            this.AdMobInterstitialId_Android = m_AdMobInterstitialId_Android;
            DirtyEditor();
        }
        public void SetAdMobRewardedVideoId_Android(string m_AdMobRewardedVideoId_Android)
        {
            this.AdMobRewardedVideoId_Android = m_AdMobRewardedVideoId_Android;
            DirtyEditor();
        }
        public void SetAdmob_Native_Small_Android(string m_Admob_Native_Small_Android)
        {
            this.Admob_Native_Small_Android = m_Admob_Native_Small_Android;
            DirtyEditor();
        }
        public void SetAdColonyAPPId_Android(string m_AdColonyAPPId_Android)
        {
            this.ADColonyAppId_Android = m_AdColonyAPPId_Android;
            DirtyEditor();
        }
        public void SetAdColonyZONEId_Android(string m_SetAdColonyZONEId_Android)
        {
            this.ADColonyZoneId_Android = m_SetAdColonyZONEId_Android;
            DirtyEditor();
        }
        public void SetStartAppId_Android(string m_SetStartAppId_Android)
        {
            this.StartAppId_Android = m_SetStartAppId_Android;
            DirtyEditor();
        }
        public void SetRateLink_Android(string m_RateLink_Android)
        {
            this.RateLink_Android = m_RateLink_Android;
            DirtyEditor();
        }
        public void SetMoreAppLink_Android(string m_MoreAppLink_Android)
        {
            this.MoreAppLink_Android = m_MoreAppLink_Android;
            DirtyEditor();
        }
        #endregion
        #region ------------- iOS Setters -----------------
        public void SetBundleId_iOS(string m_BundleId_iOS)
        {
            this.BundleId_iOS = m_BundleId_iOS;
            DirtyEditor();
        }
        public void SetUnityAppId_iOS(string m_UnityAppId_iOS)
        {
            this.UnityAppId_iOS = m_UnityAppId_iOS;
            DirtyEditor();
        }
        public void SetApplovinSDKkey_iOS(string m_ApplovinSDKkey_iOS)
        {
            this.ApplovinSDKkey_iOS = m_ApplovinSDKkey_iOS;
            DirtyEditor();
        }
        public void SetAdMobBannerId_iOS(string m_AdMobBannerId_iOS)
        {
            this.AdMobBannerId_iOS = m_AdMobBannerId_iOS;
            DirtyEditor();
        }
        public void SetAdMobInterstitialId_iOS(string m_AdMobInterstitialId_iOS)
        {
            this.AdMobInterstitialId_iOS = m_AdMobInterstitialId_iOS;
            DirtyEditor();
        }
        public void SetAdMobRewardedVideoId_iOS(string m_AdMobRewardedVideoId_iOS)
        {
            this.AdMobRewardedVideoId_iOS = m_AdMobRewardedVideoId_iOS;
            DirtyEditor();
        }
        public void SetAdmob_Native_Small_iOS(string m_Admob_Native_Small_iOS)
        {
            this.Admob_Native_Small_iOS = m_Admob_Native_Small_iOS;
            DirtyEditor();
        }
        public void SetADColonyAppId_iOS(string m_ADColonyAppId_iOS)
        {
            this.ADColonyAppId_iOS = m_ADColonyAppId_iOS;
            DirtyEditor();
        }
        public void SetADColonyZoneId_iOS(string m_SetADColonyZoneId_iOS)
        {
            this.ADColonyZoneId_iOS = m_SetADColonyZoneId_iOS;
            DirtyEditor();
        }
        public void SetStartAppId_iOS(string m_SetStartAppId_iOS)
        {
            this.StartAppId_iOS = m_SetStartAppId_iOS;
            DirtyEditor();
        }
        public void SetRateLink_iOS(string m_RateLink_iOS)
        {
            this.RateLink_iOS = m_RateLink_iOS;
            DirtyEditor();
        }
        public void SetMoreAppLink_iOS(string m_MoreAppLink_iOS)
        {
            this.MoreAppLink_iOS = m_MoreAppLink_iOS;
            DirtyEditor();
        }
        #endregion

        public void SetFacebookLink(string m_facebook_link)
        {
            this.facebook_link = m_facebook_link;
            DirtyEditor();
        }
        public void SetTwitterLink(string m_twitter_link)
        {
            this.twitter_link = m_twitter_link;
            DirtyEditor();
        }
        public void SetGooglePlusLink(string m_googleplus_link)
        {
            this.googleplus_link = m_googleplus_link;
            DirtyEditor();
        }


        #region ------------- Android Getters -----------------

        public string GetBundleId_Android()
        {
            return BundleId_Android;
        }
        public string GetUnityAppId_Android()
        {
            return UnityAppId_Android;
        }
        public string GetApplovinSDKkey_Android()
        {
            return ApplovinSDKkey_Android;
        }
        public string GetAdMobBannerId_Android()
        {
            return AdMobBannerId_Android;
        }
        public string GetAdMobInterstitialId_Android()
        {
            return AdMobInterstitialId_Android;
        }
        public string GetAdMobRewardedVideoId_Android()
        {
            return AdMobRewardedVideoId_Android;
        }
        public string GetAdmob_Native_Small_Android()
        {
            return Admob_Native_Small_Android;
        }
        public string GetADColonyAppId_Android()
        {
            return ADColonyAppId_Android;
        }
        public string GetADColonyZoneId_Android()
        {
            return ADColonyZoneId_Android;
        }
        public string GetStartAppId_Android()
        {
            return StartAppId_Android;
        }
        public string GetRateLink_Android()
        {
            return RateLink_Android;
        }
        public string GetMoreAppLink_Android()
        {
            return MoreAppLink_Android;
        }

        #endregion
        #region ------------- iOS Getters -----------------

        public string GetBundleId_iOS()
        {
            return BundleId_iOS;
        }
        public string GetUnityAppId_iOS()
        {
            return UnityAppId_iOS;
        }
        public string GetApplovinSDKkey_iOS()
        {
            return ApplovinSDKkey_iOS;
        }
        public string GetAdMobBannerId_iOS()
        {
            return AdMobBannerId_iOS;
        }
        public string GetAdMobInterstitialId_iOS()
        {
            return AdMobInterstitialId_iOS;
        }
        public string GetAdMobRewardedVideoId_iOS()
        {
            return AdMobRewardedVideoId_iOS;
        }
        public string GetAdmob_Native_Small_iOS()
        {
            return Admob_Native_Small_iOS;
        }
        public string GetADColonyAppId_iOS()
        {
            return ADColonyAppId_iOS;
        }
        public string GetADColonyZoneId_iOS()
        {
            return ADColonyZoneId_iOS;
        }
        public string GetStartAppId_iOS()
        {
            return StartAppId_iOS;
        }
        public string GetRateLink_iOS()
        {
            return RateLink_iOS;
        }
        public string GetMoreAppLink_iOS()
        {
            return MoreAppLink_iOS;
        }

        #endregion
        public string GetFacebookLink()
        {
            return this.facebook_link;
        }
        public string GetTwitterLink()
        {
            return this.twitter_link;
        }
        public string GetGooglePlusLink()
        {
            return this.googleplus_link;
        }
        public string GetBundleId()
        {
            string ReturnString = BundleId_Android;
#if UNITY_IOS
            ReturnString = BundleId_iOS;
#endif

            return ReturnString;
        }
        public string GetUnityId()
        {
            string ReturnString = Instance.UnityAppId_Android;
#if UNITY_IOS
            ReturnString = Instance.UnityAppId_iOS;
#endif

            return ReturnString;
        }
        public string GetApplovinSDKKey()
        {
            string ReturnString = Instance.ApplovinSDKkey_Android;
#if UNITY_IOS
            ReturnString = Instance.ApplovinSDKkey_iOS;
#endif

            return ReturnString;
        }
        public string GetAdMobBannerId()
        {
            string ReturnString = Instance.AdMobBannerId_Android;
#if UNITY_IOS
            ReturnString = Instance.AdMobBannerId_iOS;
#endif

            return ReturnString;
        }
        public string GetAdmobInterstitialId()
        {
            string ReturnString = Instance.AdMobInterstitialId_Android;
#if UNITY_IOS
            ReturnString = Instance.AdMobInterstitialId_iOS;
#endif

            return ReturnString;
        }
        public string GetAdmobRewadedAdId()
        {
            string ReturnString = Instance.AdMobRewardedVideoId_Android;
#if UNITY_IOS
            ReturnString = Instance.AdMobRewardedVideoId_iOS;
#endif
            return ReturnString;
        }
        public string GetAdmobNativeSmallId()
        {
            string ReturnString = Instance.Admob_Native_Small_Android;
#if UNITY_IOS
            ReturnString = Instance.Admob_Native_Small_iOS;
#endif
            return ReturnString;
        }
        public string GetADColonyAppID()
        {
            string ReturnString = ADColonyAppId_Android;
#if UNITY_IOS
            ReturnString = ADColonyAppId_iOS;
#endif
            return ReturnString;
        }
        public string GetADColonyZoneID()
        {
            string ReturnString = ADColonyZoneId_Android;
#if UNITY_IOS
            ReturnString = ADColonyZoneId_iOS;
#endif
            return ReturnString;
        }
        public string GetStartAppID()
        {
            string ReturnString = StartAppId_Android;
#if UNITY_IOS
            ReturnString = StartAppId_iOS;
#endif
            return ReturnString;
        }
        public string GetRateUsLink()
        {
            string ReturnString = RateLink_Android;
#if UNITY_IOS
            ReturnString = RateLink_iOS;
#endif
            return ReturnString;
        }
        public string GetMoreAppsLink()
        {
            string ReturnString = MoreAppLink_Android;
#if UNITY_IOS
            ReturnString = MoreAppLink_iOS;
#endif
            return ReturnString;
        }



        #region PRIVATE
        private static void DirtyEditor()
        {
        }
        #endregion
    }
}
