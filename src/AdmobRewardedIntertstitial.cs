/*
 * Loads and shows a rewarded video through the Google Mobile Ads RewardBasedVideoAd singleton, and
 * uses isAdAvailable to report whether one is ready. Awake runs Init, which takes the shared
 * instance and makes the first request. requestVideoInterstitial builds a request, reads the ad
 * unit id from ZSettings, loads the ad and subscribes the handlers. HandleAdLoaded is the only
 * handler that changes state: it sets the flag that show and Load read. show clears the flag,
 * plays the ad and at once requests the next one.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobRewardedIntertstitial : MonoBehaviour
{
	private RewardBasedVideoAd _RewardBasedVideoAd;
	/// <summary>
	/// Set only by HandleAdLoaded and cleared only by show, so a failed load leaves it unchanged.
	/// </summary>
	public bool isAdAvailable = false;
	
	public AdmobRewardedIntertstitial() 
	{}

	private void Awake()
	{
		Debug.Log ("[AdmobRewardedIntertstitial] Awake Called of: " + this.gameObject.name);
		Init ();
	}

	private void Update()
	{
	}

    protected void Init()
    {
		Debug.Log ("[AdmobRewardedIntertstitial] Init Called of: " + this.gameObject.name);
        // Must be assigned before requestVideoInterstitial runs, because that method dereferences
        // this field.
        _RewardBasedVideoAd = RewardBasedVideoAd.Instance;
        requestVideoInterstitial(); 
    }

	private void requestVideoInterstitial()
	{
		// SIMULATOR is added as a test device and unity as a targeting keyword.
		AdRequest request = new AdRequest.Builder()
			.AddTestDevice("SIMULATOR")
			.AddKeyword("unity")

			.Build();

		string AdmobRewardedAdId =Z.ZSettings.Instance.GetAdmobRewadedAdId();
		_RewardBasedVideoAd.LoadAd(request,AdmobRewardedAdId);
		
		print ("[AdmobBanner]-> InstentiateBanner ()--ID:" + AdmobRewardedAdId);
				
		// Each handler is removed first, so that repeated requests leave one subscription.
		// Called when an ad request has successfully loaded.
		_RewardBasedVideoAd.OnAdLoaded -= HandleAdLoaded;
		_RewardBasedVideoAd.OnAdLoaded += HandleAdLoaded;
		// Called when an ad request failed to load.
		_RewardBasedVideoAd.OnAdFailedToLoad -= HandleAdFailedToLoad;
		_RewardBasedVideoAd.OnAdFailedToLoad += HandleAdFailedToLoad;
		// Called when an ad is shown.
		_RewardBasedVideoAd.OnAdOpening -= HandleAdOpened;
		_RewardBasedVideoAd.OnAdOpening += HandleAdOpened;
		// Called when the ad is closed.
		_RewardBasedVideoAd.OnAdClosed -= HandleAdClosed;
		_RewardBasedVideoAd.OnAdClosed += HandleAdClosed;
		// Called when the ad click caused the user to leave the application.
		_RewardBasedVideoAd.OnAdLeavingApplication -= HandleAdLeftApplication;
		_RewardBasedVideoAd.OnAdLeavingApplication += HandleAdLeftApplication;
	}
	
	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		Debug.Log("[AdmobRewardedIntertstitial]->HandleAdLoaded event received.");
		isAdAvailable  = true;
	}
	
	public void HandleAdFailedToLoad(object sender, System.EventArgs args)
	{
		Debug.Log("[AdmobRewardedIntertstitial]->HandleAdFailedToLoad event received."); 
	}
	
	public void HandleAdOpened(object sender, System.EventArgs args)
	{
		Debug.Log("[AdmobRewardedIntertstitial]->HandleAdOpened event received."); 
	}
	
	public void HandleAdClosing(object sender, System.EventArgs args)
	{
		print("[AdmobRewardedIntertstitial]->HandleAdClosing event received."); 
	}
	
	public void HandleAdClosed(object sender, System.EventArgs args)
	{
		Debug.Log("[AdmobRewardedIntertstitial]->HandleAdClosed event received."); 
	}
	
	public void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		Debug.Log("[AdmobRewardedIntertstitial]->HandleAdLeftApplication event received."); 
	}
	
	public void show()
	{
		if (isAdAvailable)
		{
			// Cleared before Show, so calling show again does nothing until the next
			// HandleAdLoaded. The replacement request follows straight after Show.
			isAdAvailable = false;
			_RewardBasedVideoAd.Show();
			requestVideoInterstitial();
		}
	}

	public void Load()
	{
		// While an ad is already marked loaded, no new request is made, so repeated calls to Load
		// leave the ready ad alone.
		if(!isAdAvailable)
		{
		
			requestVideoInterstitial();
		}
	}

}
