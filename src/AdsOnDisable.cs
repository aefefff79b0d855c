/*
 * When this object is disabled, asks AdsManager for the interstitial, native and banner choices
 * set in the inspector, in that order.
 */
using UnityEngine;
using Z;
public class AdsOnDisable : MonoBehaviour {

	[SerializeField]
	public InterstitialAds _InterstitialAds;

	[SerializeField]
	public BannerAds _BannerAds;

	[SerializeField]
	public NativeAds _NativeAds;
  
	void OnDisable()
	{
		AdsManager.Instance.ShowInterstitailAd(_InterstitialAds);
		AdsManager.Instance.ShowNativeAd(_NativeAds);
		AdsManager.Instance.ShowBannerAd(_BannerAds);
	}
}
