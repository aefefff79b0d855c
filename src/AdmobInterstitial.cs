/*
 * Manages one AdMob interstitial for the session, using the same find-or-create singleton and
 * Awake rules as the banner. Building the ad object subscribes the handlers and immediately
 * requests a load. isLoaded and isLoadingInProgress follow the load through its callbacks. show
 * displays the ad only when a load has finished and no other load is pending; otherwise it
 * requests one. Closing the ad rebuilds and re-requests it, so an ad can be ready for the next
 * show call.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using Z;
using System;
public class AdmobInterstitial : MonoBehaviour 
{
	public static AdmobInterstitial _instance = null;

	private InterstitialAd interstitial;

	bool instantiated = false;
	/// <summary>
	/// True from a successful load until the ad is closed or leaves the application.
	/// </summary>
	bool isLoaded = false;
	/// <summary>
	/// Set when a request is sent and cleared by either load callback.
	/// </summary>
	bool isLoadingInProgress = false;

	public static AdmobInterstitial instance 
	{
		get 
		{
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(AdmobInterstitial)) as AdmobInterstitial;

				// object not found, creating new
				if (_instance == null) 
				{
					var singletonObject = new GameObject("_admobinterstitial");

					DontDestroyOnLoad(singletonObject);
					_instance = singletonObject.AddComponent<AdmobInterstitial>();
				}
			}

			return _instance;
		}
	}

	void Awake()
	{

		if(_instance == null) 
		{
			_instance = gameObject.GetComponent<AdmobInterstitial> ();
			DontDestroyOnLoad(this);
		}
		   
		else
		{
			if (this != _instance) 
			{
				Destroy (gameObject);
			}
		}

		if(!_instance.instantiated)
			_instance.instantiateInterstitital ();

	}


	void Start()
	{

	}


	void Update()
	{

	}

	void instantiateInterstitital(){
		string id = ZSettings.Instance.GetAdmobInterstitialId();
		print ("[AdmobInterstitial]-> instantiateInterstitital ()-ID:" + id);
		interstitial = new InterstitialAd(id);
	  
		// Set before requestInterstitial runs at the end of this method, because that method
		// returns early while this flag is false.
		instantiated = true;

		interstitial.OnAdLoaded += HandleAdLoaded;
		interstitial.OnAdFailedToLoad += HandleAdFailedToLoad;
		interstitial.OnAdOpening += HandleAdOpened;
		interstitial.OnAdClosed += HandleAdClosing;
		interstitial.OnAdClosed += HandleAdClosed;
		interstitial.OnAdLeavingApplication += HandleAdLeftApplication;

		requestInterstitial ();
	}





	public void requestInterstitial(){
		// No new request is sent while an ad is ready. A request still in progress does not block
		// another one.
		if (isLoaded)
			return;

		if (!instantiated) {
			print ("[AdmobInterstitial]-> requestInterstitial () - error not instansiated");
			return;
		}
		print ("[AdmobInterstitial]-> requestInterstitial ()");
		AdRequest request = new AdRequest.Builder().AddTestDevice("SIMULATOR").AddKeyword("unity")
			.AddTestDevice("TEST_DEVICE_ID_1")
			.AddTestDevice("TEST_DEVICE_ID_2")
			.AddTestDevice("TEST_DEVICE_ID_3")  
			.AddTestDevice("TEST_DEVICE_ID_4")
			.AddTestDevice("TEST_DEVICE_ID_5").Build();

		interstitial.LoadAd(request);
		isLoadingInProgress = true;
	}



	public void HandleAdLoaded(object sender, EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdLoaded event received.");
		isLoaded = true;
		isLoadingInProgress = false;
	}

	public void HandleAdFailedToLoad(object sender, EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdFailedToLoad event received.");
		isLoaded = false;
		isLoadingInProgress = false;
	}

	public void HandleAdOpened(object sender, EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdOpened event received.");
	}

	public void HandleAdClosing(object sender, EventArgs args)
	{
		print("HandleAdClosing event received.");
		// Must be cleared before rebuilding, because requestInterstitial returns without sending
		// anything while isLoaded is true.
		isLoaded = false;
		// A shown interstitial can't load again: a new one is made and requested.
		instantiateInterstitital ();
	}

	public void HandleAdClosed(object sender, EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdClosed event received.");
		isLoaded = false;
	}

	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdLeftApplication event received.");
		isLoaded = false;
	}

	public void Cache(){
		// The ad object exists only after Awake has built it, so calls made earlier do nothing.
		if (interstitial != null)
			requestInterstitial ();
	}

	public void show()
	{
		// Example: after HandleAdLoaded, isLoaded is true and isLoadingInProgress is false, so the
		// ad shows. Before any load completes, a new request is sent instead.
		if (isLoaded & !isLoadingInProgress) {
			interstitial.Show ();
		} else {
			requestInterstitial ();
		}
	}
	 



}
