/*
 * Public click handlers for UI buttons. Each one forwards to a single AdsManager call. The banner
 * and native handlers pass true to show and false to hide.
 */
using UnityEngine;
using Z;
public class AdsOnClick : MonoBehaviour {

	public void UnityAd()
	{
		AdsManager.Instance.ShowUnityAd();
	}

	public void admobIntersitial()
	{
		AdsManager.Instance.ShowAdmobInterstitial();
	}

	public void GeneralIntersitial()
	{
		// Goes through AdsManager's alternating fallback chain instead of one fixed network.
		AdsManager.Instance.ShowInterstitial();
	}

	public void ShowInterstitial2(){
		AdsManager.Instance.ShowInterstitial2();
	} 

	public void ShowAdColony()
	{
		AdsManager.Instance.ShowAdColony();
	}

	public void ShowStartAppAd()
	{
		AdsManager.Instance.ShowStartappAd();
	}

	public void ShowChartboost(){
		AdsManager.Instance.ShowChartBoost();	
	}   

	public void ShowAppLovinInterstitial(){
		AdsManager.Instance.ShowApplovin();
	}


	public void toggleBanner()
	{
		 
	}

	public void ShowBanner()
	{
		AdsManager.Instance.ShowBanner(true);
	}

	public void HideNativeSmall(){
		AdsManager.Instance.ShowNativeSmall(false);
	}  

	public void ShowNativeSmall(){
		AdsManager.Instance.ShowNativeSmall(true);
	}


	public void HideBanner()
	{
		AdsManager.Instance.ShowBanner(false);
	}
}
