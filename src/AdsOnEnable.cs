/*
 * When this object is enabled, asks AdsManager for the chosen interstitial, banner and native ads,
 * in that order.
 */
using UnityEngine;
using Z;
public class AdsOnEnable : MonoBehaviour {

	[SerializeField]
	public InterstitialAds _InterstitialAds;

	[SerializeField]
	public BannerAds _BannerAds;  

	[SerializeField]
	public NativeAds _NativeAds;

	void OnEnable()
	{
		AdsManager.Instance.ShowInterstitailAd(_InterstitialAds);  
		AdsManager.Instance.ShowBannerAd(_BannerAds);
		AdsManager.Instance.ShowNativeAd(_NativeAds);
	}
}
