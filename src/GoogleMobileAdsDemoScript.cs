/*
 * Loads a banner and an interstitial ad through the Google Mobile Ads plugin as soon as the object
 * awakes, and keeps the object alive across scene loads so both ads persist. The banner is created
 * with its handlers attached and requested once. The interstitial is requested up front, shown on
 * demand by ShowInterstitial, and requested again whenever it closes or is asked for before it is
 * ready. Every handler logs its event.
 */
using UnityEngine;
using System;
using GoogleMobileAds;
using GoogleMobileAds.Api;


public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	/// <summary>
	/// Read in Awake, so it must be set in the Inspector beforehand: true gives a fixed-size
	/// Banner, false a SmartBanner.
	/// </summary>
	public bool IsLandScape = false;
	private BannerView bannerView;
	private InterstitialAd interstitial;

	public string _adUnitIdBaner;
	public string _adUnitIdInterstitial;

	void Awake()
	{
		// Keeps this object, and with it the ad objects and their event handlers, from being
		// destroyed when a new scene loads.
		DontDestroyOnLoad (gameObject);

		RequestBanner ();
		RequestInterstitial ();
	}

	private void RequestBanner()
	{
		if (IsLandScape) {
			bannerView = new BannerView (_adUnitIdBaner, AdSize.Banner, AdPosition.Bottom);
		} else {
			
			bannerView = new BannerView (_adUnitIdBaner, AdSize.SmartBanner, AdPosition.Bottom);
		}
		
		// Register for ad events.
		bannerView.AdLoaded += HandleAdLoaded;
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		bannerView.AdOpened += HandleAdOpened;
		bannerView.AdClosing += HandleAdClosing;
		bannerView.AdClosed += HandleAdClosed;
		bannerView.AdLeftApplication += HandleAdLeftApplication;
		
		// Load a banner ad.
		bannerView.LoadAd(createAdRequest());
		
	}

	private void RequestInterstitial()
	{	
		
		// Create an interstitial.
		interstitial = new InterstitialAd(_adUnitIdInterstitial);
		
		// Register for ad events.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
				
		
		// Load an interstitial ad.
		interstitial.LoadAd(createAdRequest());
	}
	

	// Returns an ad request.
	private AdRequest createAdRequest() 
	{
		// An empty request with no targeting; every load, including reloads, builds a fresh one.
		return new AdRequest.Builder()
					.Build();

	}

	public void ShowInterstitial ()
	{
	// When the ad is not ready, this call shows nothing and starts another load instead, so the
	// caller has to try again later.
	if (interstitial.IsLoaded()) {
			
			interstitial.Show();
			
		} else {
			print("Interstitial is not ready yet.");

			interstitial.LoadAd(createAdRequest());
		}

	}

	#region Banner callback handlers
	
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		print("HandleAdLoaded event received.");  

	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	public void HandleAdOpened(object sender, EventArgs args)
	{
		print("HandleAdOpened event received");
	}
	
	void HandleAdClosing(object sender, EventArgs args)
	{
		print("HandleAdClosing event received");

	}

	public void HandleAdClosed(object sender, EventArgs args)
	{
		print("HandleAdClosed event received");

	}

	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}
	
	
	
	#endregion
	
	#region Interstitial callback handlers
	
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");  

		
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: "
		      + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing(object sender, EventArgs args)
	{
		print("HandleInterstitialClosing event received");


	}

	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print("HandleInterstitialClosed event received");

		// Requesting a new ad as soon as one closes gets the next one ready for the following
		// ShowInterstitial call.
		interstitial.LoadAd(createAdRequest());
	}

	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}


	#endregion

}
