/*
 * Central ad singleton. Init adds and configures one component per ad network on its own
 * GameObject, then routes show and hide requests to them. The enabled flag is saved in
 * PlayerPrefs; it gates most show paths, while hiding stays allowed when ads are off. Banners use
 * AdMob when it is ready and otherwise AppLovin. Interstitials alternate between two fallback
 * orders of networks. The WithDelay methods start real-time coroutines, and the shared flags let a
 * later hide request cancel a pending show.
 */
using System;
using System.Collections; 
using UnityEngine;
using ChartboostSDK;
namespace Z
{
	public class AdsManager :  Singleton<AdsManager> {


		protected AdsManager ()
		{
		}
		bool _showingAd = false;
		AdsUnity _UnityAds;
		AdsAdColony _AdColonyAds;
		AdsStratApp _StartAppAds;
		AdsAdMobInterstitial _AdmobInterstitailAds;
		AdsAdMobNativeSmall _AdmobNativeSmall;
		AdsAdMobBanner _AdmobBannerAd;
		AdsAppLovin _applovin;
		AdsAppLovinInterstitial _AdLovinInterstitialAd;
		AdsAppLovinBanner _AdLovinBannerAd;
		AnalyticsFireBase _FireBaseAnalaytics;
		RewardedVideoManager _rewardedVideoManager;

		/// <summary>
		/// The setter saves the flag as "True" or "False" under "_adsEnabled" and writes
		/// PlayerPrefs to disk at once. Init reads it back.
		/// </summary>
		public bool EnableAds {
			get {
				return _adsEnabled;
			}
			set { 
				_adsEnabled = value;
				PlayerPrefs.SetString ("_adsEnabled", _adsEnabled.ToString ());
				PlayerPrefs.Save ();
			}
		}

		public RewardedVideoManager RewardedAdsManager {
			get {
				return _rewardedVideoManager;
			}
		}

	
	
		protected override void Init ()
		{
			base.Init ();
			// Defaults to "True", so ads are on when nothing was saved yet. bool.Parse accepts the
			// strings that bool.ToString writes.
			_adsEnabled = bool.Parse (PlayerPrefs.GetString ("_adsEnabled", System.Boolean.TrueString));
			bool _isDebug = false;
			// Only the Windows editor counts as debug; that flag is passed to every network's
			// Configure call.
			if (Application.platform == RuntimePlatform.WindowsEditor) {
				_isDebug = true;
			}
			_AdmobNativeSmall = gameObject.AddComponent<AdsAdMobNativeSmall> ();
			_AdmobNativeSmall.Configure (ZSettings.Instance.GetAdmob_Native_Small_Android (), ZSettings.Instance.GetAdmob_Native_Small_iOS (), _isDebug);

			_AdmobBannerAd = gameObject.AddComponent<AdsAdMobBanner> ();
			_AdmobBannerAd.Configure (ZSettings.Instance.GetAdMobBannerId_Android (), ZSettings.Instance.GetAdMobBannerId_iOS (), _isDebug);


			_UnityAds = gameObject.AddComponent<AdsUnity> ();
			_UnityAds.Configure (ZSettings.Instance.UnityAppId_Android, ZSettings.Instance.UnityAppId_iOS, _isDebug);


			_applovin = gameObject.AddComponent<AdsAppLovin> ();
			_applovin.Configure (ZSettings.Instance.ApplovinSDKkey_Android, ZSettings.Instance.ApplovinSDKkey_iOS, _isDebug);

			_AdLovinInterstitialAd = gameObject.AddComponent<AdsAppLovinInterstitial> ();
			_AdLovinInterstitialAd.Configure (_isDebug);



			_AdLovinBannerAd = gameObject.AddComponent<AdsAppLovinBanner> ();
			_AdLovinBannerAd.Configure (_isDebug);



			// Runs after both AppLovin components exist, because both are passed to the listener
			// setup.
			_applovin.ConfigureListener (_AdLovinBannerAd, _AdLovinInterstitialAd);

			_AdColonyAds = gameObject.AddComponent<AdsAdColony> ();
			_AdColonyAds.Configure (ZSettings.Instance.GetADColonyAppId_Android (), ZSettings.Instance.GetADColonyAppId_iOS (), _isDebug, ZSettings.Instance.ADColonyZoneId_Android, ZSettings.Instance.ADColonyZoneId_iOS);

			_StartAppAds = gameObject.AddComponent<AdsStratApp> ();
			_StartAppAds.Configure (ZSettings.Instance.GetStartAppId_Android (), ZSettings.Instance.GetStartAppId_iOS (), _isDebug, AdsStratApp.InterstitalAdOrientation.InterstitalAdOrientationLandscape);

			_AdmobInterstitailAds = gameObject.AddComponent<AdsAdMobInterstitial> ();
			_AdmobInterstitailAds.Configure (ZSettings.Instance.GetAdMobInterstitialId_Android (), ZSettings.Instance.GetAdMobInterstitialId_iOS (), _isDebug);


			InitilizeAnalytics ();

			// Comes after both banner components are configured, because ShowBanner calls their
			// isAdReady, ShowAd and HideAd.
			ShowBanner (true);

			StartRewardedAds ();

			Chartboost.CreateWithAppId (ZSettings.Instance.Chartboost_Id, ZSettings.Instance.Chartboost_Signature);
			// Caches the default-location interstitial so that Chartboost.hasInterstitial can
			// return true later in the fallback chains.
			Chartboost.cacheInterstitial (CBLocation.Default);
	
		}

		void Start ()
		{
		
		}

		void InitilizeAnalytics ()
		{
			_FireBaseAnalaytics = gameObject.AddComponent<AnalyticsFireBase> ();
		}

		void StartRewardedAds ()
		{
			_rewardedVideoManager = gameObject.AddComponent<RewardedVideoManager> ();
			
		}


		public void ShowNativeSmall (bool m_show)
		{
			// Shows only when ads are enabled, but always hides. Example: with ads disabled,
			// ShowNativeSmall(true) does nothing and ShowNativeSmall(false) still hides the native
			// ad.
			if(_adsEnabled || !m_show){
			if (m_show) {
				_AdmobNativeSmall.ShowAd ();
			} else {
				_AdmobNativeSmall.HideAd ();
			}
		}
		}


		void ShowAdMobBanner (bool m_show)
		{
			if (m_show) {
				_AdmobBannerAd.ShowAd ();
			} else {
				_AdmobBannerAd.HideAd ();
			}
		}


		public void ShowBanner (bool m_show)
		{
			// Both banners are hidden first so at most one is ever visible. Then AdMob gets the
			// request if its ad is ready, and AppLovin gets it otherwise.
			if(_adsEnabled || !m_show){
			ShowApplovinBanner (false);
			ShowAdMobBanner (false);

			if (_AdmobBannerAd.isAdReady ()) {
				ShowAdMobBanner (m_show);
			} else {
				
				MonoBehaviour.print ("Admob banner not avaible, showing applovin banner");
				ShowApplovinBanner (m_show);
			}
		}
		}

		void ShowApplovinBanner (bool m_show)
		{
			if (m_show) {
				_AdLovinBannerAd.ShowAd ();
			} else {
				_AdLovinBannerAd.HideAd ();
			}
		}

		public void ShowInterstitial2 ()
		{
			if (_adsEnabled) {
				// Order here is AdMob, then Unity, then Chartboost, then AppLovin. The first ready
				// one is shown; if none is ready, nothing happens.
				if (_AdmobInterstitailAds.isAdReady ()) {
					 
					ShowAdmobInterstitial ();
				} else
				if (_UnityAds.isAdReady ()) {
					_UnityAds.ShowAd ();
				} else if (Chartboost.hasInterstitial (CBLocation.Default)) {
					Chartboost.showInterstitial (CBLocation.Default);
				} else if (_AdLovinInterstitialAd.isAdReady ()) {
					_AdLovinInterstitialAd.ShowAd ();
				}
			}
		}

		public void ShowInterstitial1 ()
		{

			if (_adsEnabled) {
				// Same networks as ShowInterstitial2, with Unity tried before AdMob.
				if (_UnityAds.isAdReady ()) {
					
					_UnityAds.ShowAd ();
				} else if (_AdmobInterstitailAds.isAdReady ()) {
					
					ShowAdmobInterstitial ();
				} else if (Chartboost.hasInterstitial (CBLocation.Default)) {
					Chartboost.showInterstitial (CBLocation.Default);
				} else if (_AdLovinInterstitialAd.isAdReady ()) {
					_AdLovinInterstitialAd.ShowAd ();
				}
			}
		}


		public void ShowInterstitial ()
		{
			if(_adsEnabled){
			// The flag starts true, so calls alternate: the first uses ShowInterstitial1, the
			// second ShowInterstitial2, the third ShowInterstitial1 again. It only flips while ads
			// are enabled.
			if (_showInterstitial) {
				_showInterstitial = false;
				ShowInterstitial1 ();
			} else {
				_showInterstitial = true;
				ShowInterstitial2 ();
			}
		}
		}


		/// <summary>
		/// Fixed wait, in seconds, used by the parameterless *WithLoading coroutines.
		/// </summary>
		float _adDelayTime = 1.25f;
		bool _showInterstitial = true;
		/// <summary>
		/// Overwritten in Init with the saved value.
		/// </summary>
		bool _adsEnabled = true;
	

		#region Show ADS

		public void ShowInterstitailAd (InterstitialAds m_InterstitialAds)
		{
          
			// Custom goes to the alternating chain. An enum value with no case shows nothing.
			switch (m_InterstitialAds) {
			case InterstitialAds.Admob:
				ShowAdmobInterstitial ();
				break;
			case InterstitialAds.Startapp:
				ShowStartappAd ();
				break;
			case InterstitialAds.Unity:
				ShowUnityAd ();
				break;
			case InterstitialAds.Custom:
				ShowInterstitial ();
				break;
			case InterstitialAds.AdColony:
				ShowAdColony ();
				break;
			case InterstitialAds.charboost:
				ShowChartBoost ();
				break;  
			case InterstitialAds.AppLovin:
				ShowApplovin ();
				break;
			default:
				break;
			}
		}

		public void ShowNativeAd (NativeAds m_nativeAds)
		{
			MonoBehaviour.print ("Showing Native Ad:" + m_nativeAds.ToString ());
			// Small, medium and large all show the same small AdMob native ad; hide and any other
			// value hide it.
			switch (m_nativeAds) {
			case NativeAds.admob_small:
				ShowNativeSmall (true);
				break;
			case NativeAds.admob_medium:
				ShowNativeSmall (true);
				break;
			case NativeAds.admob_large:
				ShowNativeSmall (true);
				break;
			case NativeAds.hide:
				ShowNativeSmall (false);
				break;
			default:
				ShowNativeSmall (false);
				break;
			}
		}


		 
		public void ShowBannerAd (BannerAds m_BannerAds)
		{
			// Startapp does nothing. Custom, hideBanner and any unlisted value hide the banner and
			// clear shouldShowBannerWithDelay, which drops a delayed banner show that is still
			// waiting.
			switch (m_BannerAds) {
			case BannerAds.Admob:
				ShowBanner (true);
				break;
			case BannerAds.Startapp:
				break;  
			case BannerAds.Custom:
			case BannerAds.hideBanner:
				shouldShowBannerWithDelay = false;
				ShowBanner (false);
				break;
			default:
				shouldShowBannerWithDelay = false;
				ShowBanner (false);
				break;
			}
		}

		public void ShowChartBoost ()
		{
			Debug.Log ("Showing Chartboost");
			if (Chartboost.hasInterstitial (CBLocation.Default)) {
				Chartboost.showInterstitial (CBLocation.Default);
			} else {
				// With no cached Chartboost interstitial, it falls back to the ShowInterstitial2
				// chain.
				ShowInterstitial2 ();
			}
		}

		public void ShowApplovin ()
		{
			_AdLovinInterstitialAd.ShowAd ();
		}

		public void ShowAdColony ()
		{
			if (_adsEnabled) {
				_AdColonyAds.ShowAd ();
			}
		}

		public void ShowAdColonyWithDelay ()
		{
			StartCoroutine (ShowAdColonyWithLoading ());
		}

		public void ShowUnityAd ()
		{
			if (_adsEnabled) {
				_UnityAds.ShowAd ();
			}
		}

		public void ShowUnityAdWithDelay ()
		{
			StartCoroutine (ShowUnityAdWithLoading ()); 
		}

		public void ShowAdmobInterstitial ()
		{
			Debug.Log ("Advertisment Showing Advertisment...");
			if (_adsEnabled) {
				_AdmobInterstitailAds.ShowAd ();
			}
		}

		public void ShowAdMobIntersteialWithDelay ()
		{
			StartCoroutine (ShowAdmobInterstitalWithLoading ());
		}

		public void ShowStartappAd ()
		{
			if (_adsEnabled) {
				_StartAppAds.ShowAd ();
			}
		}

		public void ShowStartappAdWithDelay ()
		{
			StartCoroutine (ShowStartappAdWithLoading ());
		}
		//Unity
		IEnumerator ShowUnityAdWithLoading ()
		{
			Debug.Log ("Advertisment Loading Advertisment...");
			// Polls each frame against unscaled real time. Example: started at 10.0 s, the ad is
			// shown on the first frame at or after 11.25 s.
			float pauseEndTime = Time.realtimeSinceStartup + _adDelayTime;
			while (Time.realtimeSinceStartup < pauseEndTime) {
				yield return 0;
			}
			Debug.Log ("Advertisment Showing Advertisment...");
			if (_adsEnabled) {
				_UnityAds.ShowAd ();
			}
		}

		//AdColony
		IEnumerator ShowAdColonyWithLoading ()
		{
			Debug.Log ("Advertisment Loading Advertisment...");
			float pauseEndTime = Time.realtimeSinceStartup + _adDelayTime;
			while (Time.realtimeSinceStartup < pauseEndTime) {
				yield return 0;
			}
			Debug.Log ("Advertisment Showing Advertisment...");
			if (_adsEnabled) {
				_AdColonyAds.ShowAd ();
			}
		}


		IEnumerator ShowStartappAdWithLoading ()
		{
			Debug.Log ("Advertisment Loading Advertisment...");
			float pauseEndTime = Time.realtimeSinceStartup + _adDelayTime;
			while (Time.realtimeSinceStartup < pauseEndTime) {
				yield return 0;
			}
			Debug.Log ("Advertisment Showing Advertisment...");
			if (_adsEnabled) {
				_StartAppAds.ShowAd ();
			}
		}

		IEnumerator ShowAdmobInterstitalWithLoading ()
		{
			Debug.Log ("Advertisment Loading Advertisment...");
			float pauseEndTime = Time.realtimeSinceStartup + _adDelayTime;
			while (Time.realtimeSinceStartup < pauseEndTime) {
				yield return 0;
			}
			Debug.Log ("Advertisment Showing Advertisment...");
			if (_adsEnabled) {
				_AdmobInterstitailAds.ShowAd ();
			}
		}



		/// <summary>
		/// Shared between the public WithDelay calls and their coroutines. A later call can change
		/// them while an earlier coroutine is still waiting.
		/// </summary>
		bool shouldShowInterstitialWithDelay = true;
		bool shouldShowBannerWithDelay = true;
		bool shouldshownativewithdelay = true;

		public void ShowInterstitailAdWithDelay (InterstitialAds m_InterstitialAds, float m_delay)
		{
			Debug.Log ("Showing interstitial Ad with delay:" + m_InterstitialAds.ToString ());
			// Only one delayed interstitial can wait at a time. Calls made while one is pending
			// are ignored until its coroutine shows the ad and sets the flag back to true.
			if (shouldShowInterstitialWithDelay) {
				StartCoroutine (ShowingInterstitailAdWithDelay (m_InterstitialAds, m_delay));
			}
			shouldShowInterstitialWithDelay = false;
		}

		IEnumerator ShowingInterstitailAdWithDelay (InterstitialAds m_InterstitialAds, float m_delay)
		{

			float pauseEndTime = Time.realtimeSinceStartup + m_delay;
			while (Time.realtimeSinceStartup < pauseEndTime) {
				yield return 0;
			}
			ShowInterstitailAd (m_InterstitialAds);
			shouldShowInterstitialWithDelay = true;
		}

		public void ShowBannerAdWithDelay (BannerAds m_BannerAds, float m_delay)
		{
			Debug.Log ("Showing Banner Ad with delay:" + m_BannerAds.ToString ());
			// Each call overwrites the shared flag. Example: show Admob with a 0.5 s delay at t =
			// 0, then hideBanner with a 0 s delay at t = 0.2. The hide runs, and at t = 0.5 the
			// flag is false, so the earlier show is skipped.
			if (m_BannerAds != BannerAds.hideBanner) {
				shouldShowBannerWithDelay = true;
			} else {
				shouldShowBannerWithDelay = false;
			}
			StartCoroutine (ShowingBannerAdWithDelay (m_BannerAds, m_delay));
		}

		public void ShowNativeAdWithDelay (NativeAds m_NativeAds, float m_delay)
		{
			MonoBehaviour.print ("Showing Native Ad with delay:" + m_NativeAds.ToString ());
			// Same rule for native ads: a later hide request cancels any pending delayed show.
			if (m_NativeAds != NativeAds.hide) {
				shouldshownativewithdelay = true;
			} else {
				shouldshownativewithdelay = false;
			}
			StartCoroutine (ShowingNativeAdWithDelay (m_NativeAds, m_delay));		
		}

		IEnumerator ShowingBannerAdWithDelay (BannerAds m_BannerAds, float m_delay)
		{

			float pauseEndTime = Time.realtimeSinceStartup + m_delay;
			while (Time.realtimeSinceStartup < pauseEndTime) {
				yield return 0;
			}
			// hideBanner always goes through. A show goes through only if no hide request has
			// cleared the flag since it was scheduled.
			if(shouldShowBannerWithDelay || m_BannerAds == BannerAds.hideBanner){
				ShowBannerAd (m_BannerAds);
			}
		}

		IEnumerator ShowingNativeAdWithDelay (NativeAds m_NativeAds, float m_delay)
		{

			float pauseEndTime = Time.realtimeSinceStartup + m_delay;
			while (Time.realtimeSinceStartup < pauseEndTime) {
				yield return 0;
			}
			// hide always runs. A show runs only if no later hide request has cleared the flag
			// while this coroutine waited.
			if (shouldshownativewithdelay || m_NativeAds == NativeAds.hide) {
				ShowNativeAd(m_NativeAds);
			}
		}

		#endregion
	}

}
