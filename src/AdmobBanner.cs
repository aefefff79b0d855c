/*
 * Keeps one AdMob banner at the top of the screen for the whole session and remembers whether
 * callers want it visible. The instance getter finds or creates the single component. Awake keeps
 * the first instance across scene loads, destroys any later copy, and builds the banner once;
 * building it subscribes the event handlers and sends the first load request. show and hide store
 * the wanted visibility in shouldShow, and HandleAdLoaded applies it when a load finishes, so a
 * show call made before the ad arrives still takes effect.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;
using Z;
public class AdmobBanner : MonoBehaviour 
{
	/// <summary>
	/// Cached component, set either by the first Awake or by the instance getter.
	/// </summary>
	public static AdmobBanner _instance = null;
	private BannerView bannerView;
	/// <summary>
	/// Set only after the banner view exists and its first request is sent; it stops a second
	/// BannerView from being built.
	/// </summary>
	bool instantiated = false;
	/// <summary>
	/// Set by HandleAdLoaded and never cleared in this class, so after the first load every show
	/// call displays the banner without a new request.
	/// </summary>
	bool adLoaded;


	public static AdmobBanner instance 
	{
		get 
		{
			if(_instance == null)
			{
				// An AdmobBanner already in the scene is reused before a new holder object is
				// created.
				_instance = FindObjectOfType(typeof(AdmobBanner)) as AdmobBanner;

				// object not found, creating new
				if (_instance == null) 
				{
					var singletonObject = new GameObject("_admobbanner") ;

					DontDestroyOnLoad(singletonObject);
					_instance = singletonObject.AddComponent<AdmobBanner>();
				}
			}

			return _instance;
		}
	}


	void Awake()
	{

		if(_instance == null) 
		{

			Debug.Log("No Instance exists");
			_instance = gameObject.GetComponent<AdmobBanner> ();
			DontDestroyOnLoad(this);
		}
		else
		{
			Debug.Log("Another Instance Exists");
			if (this != _instance) 
			{
				Destroy(gameObject);
			}
		}
		// Tests _instance rather than this, so a duplicate whose Destroy is still pending does not
		// build a second banner.
		if(!_instance.instantiated)
			_instance.InstentiateBanner ();

	}


	void Start()
	{
	
	}


	void Update()
	{
	
	}


	private void InstentiateBanner(){
		string id = ZSettings.Instance.GetAdMobBannerId();

		// SmartBanner size anchored to the top; the load request follows at once.
		bannerView = new BannerView(id, AdSize.SmartBanner, AdPosition.Top);
		print("[AdmobBanner]-> InstentiateBanner ()-- ID:" + id);
		bannerView.OnAdLoaded += HandleAdLoaded;
		bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
		bannerView.OnAdOpening += HandleAdOpened;
		bannerView.OnAdClosed += HandleAdClosing;
		bannerView.OnAdClosed += HandleAdClosed;
		bannerView.OnAdLeavingApplication += HandleAdLeftApplication;

		loadBannerReq ();

		instantiated = true;

	}

	void loadBannerReq(){
		print ("[AdmobBanner]-> loadBannerReq ()");
		AdRequest request = new AdRequest.Builder().AddTestDevice("SIMULATOR").AddKeyword("unity")
			.AddTestDevice("TEST_DEVICE_ID_1")
			.AddTestDevice("TEST_DEVICE_ID_2")
			.AddTestDevice("TEST_DEVICE_ID_3")
			.AddTestDevice("TEST_DEVICE_ID_4")
			.AddTestDevice("TEST_DEVICE_ID_5").Build();
		bannerView.LoadAd(request);

	}

	public void HandleAdLoaded(object sender, EventArgs args)
	{
		print ("HandleAdLoaded event received.");
		adLoaded = true;
		// shouldShow starts false, so a banner that finishes loading before any show call stays
		// hidden.
		if (shouldShow) {
			bannerView.Show ();
		} else {
			bannerView.Hide ();
		}

	}

	public void HandleAdFailedToLoad(object sender, EventArgs args)
	{
		print("HandleAdFailedToLoad event received." + args.ToString());


	}

	public void HandleAdOpened(object sender, EventArgs args)
	{
		print("HandleAdOpened event received.");
	}

	public void HandleAdClosing(object sender, EventArgs args)
	{
		print("HandleAdClosing event received.");
	}

	public void HandleAdClosed(object sender, EventArgs args)
	{
		print("HandleAdClosed event received.");
	}

	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print("HandleAdLeftApplication event received.");
	}



	private bool shouldShow ;

	public void show(){
		// The wish is stored before the instantiated check, so it is kept even when this call
		// returns early and is applied once a load completes.
		shouldShow = true;
		if (!instantiated) {
			print ("[AdmobBanner]-> show () - error not instansiated");
			return;
		}
		print ("[AdmobBanner]-> show ()");
		if (adLoaded) {
			bannerView.Show ();
		} else {
			print ("[AdmobBanner]-> show () - creating request again");
			// A new request is sent when no ad has loaded yet; HandleAdLoaded will then show the
			// banner because shouldShow is true.
			loadBannerReq ();
		}
	}

	public void hide(){
		print ("[AdmobBanner]-> hide ()");
		// Clearing the flag first means a load that completes later will hide the banner rather
		// than show it.
		shouldShow = false;

		bannerView.Hide();
	}





}
