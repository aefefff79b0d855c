/*
 * When this object is enabled, schedules the inspector-chosen interstitial, banner and native ads
 * through AdsManager, each after its own delay.
 */
using UnityEngine;
using Z;
public class DelayedAdsOnEnable : MonoBehaviour {


	[SerializeField]
	public InterstitialAds _InterstitialAds;

	[SerializeField]
	public BannerAds _BannerAds;

	[SerializeField]
	public NativeAds _NativeAds;



	/// <summary>
	/// Delays are seconds of real time, waited out by AdsManager coroutines, so the 1 s and 0.5 s
	/// defaults are not scaled by Time.timeScale.
	/// </summary>
	[SerializeField]
	public float _InterstitalDelaydelay = 1f;
	[SerializeField]
	public float _BannerDelay = 0.5f;
	[SerializeField]
	public float _NativeDelay = 0.5f;
 

	void OnEnable()
	{
		AdsManager.Instance.ShowInterstitailAdWithDelay(_InterstitialAds,_InterstitalDelaydelay);  
		AdsManager.Instance.ShowBannerAdWithDelay(_BannerAds,_BannerDelay); 
		AdsManager.Instance.ShowNativeAdWithDelay(_NativeAds,_NativeDelay);
	}
}
