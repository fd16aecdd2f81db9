/*
 * Tests the ads script through the GoogleMobileAds.Api types. With an interstitial id, the first
 * frame loads a banner and an interstitial, the object survives NewScene, and showing the
 * interstitial prints its opened, closing and closed events and then a fresh load. Without an id
 * the load fails, and showing reports the ad not ready and loads again.
 */
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using static UnityEngine.Engine;
using Xunit;

public class AdsTests : SceneTest {

	GoogleMobileAdsDemoScript Ads (string interstitialId, bool landscape) {
		GoogleMobileAdsDemoScript ads = new GameObject("ads").AddComponent<GoogleMobileAdsDemoScript>();
		ads._adUnitIdBaner = "banner";
		ads._adUnitIdInterstitial = interstitialId;
		ads.IsLandScape = landscape;
		return ads;
	}

	static BannerView Banner (GoogleMobileAdsDemoScript ads) {
		// Reads the private bannerView field by reflection to check the banner's size and
		// position.
		return (BannerView)typeof(GoogleMobileAdsDemoScript).GetField("bannerView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ads);
	}

	[Fact]
	public void AdsAreRequestedKeptAndShown () {
		GoogleMobileAdsDemoScript ads = Ads("interstitial", true);
		string printed = Printed(Frame);
		Assert.Contains("HandleAdLoaded event received.", printed);
		Assert.Contains("HandleInterstitialLoaded event received.", printed);
		Assert.Same(AdSize.Banner, Banner(ads).adSize);
		Assert.Equal(AdPosition.Bottom, Banner(ads).position);

		NewScene();
		Assert.True(ads.gameObject);

		printed = Printed(ads.ShowInterstitial);
		Assert.Equal("HandleInterstitialOpened event received\nHandleInterstitialClosing event received\nHandleInterstitialClosed event received\nHandleInterstitialLoaded event received.\n", printed);
		// The object outlived NewScene, so the next test's set-up would keep it; it is destroyed
		// here instead.
		Object.Destroy(ads.gameObject);
	}

	[Fact]
	public void InterstitialNotReadyIsLoadedAgain () {
		GoogleMobileAdsDemoScript ads = Ads("", false);
		Assert.Contains("HandleInterstitialFailedToLoad event received with message: No ad unit id", Printed(Frame));
		Assert.Same(AdSize.SmartBanner, Banner(ads).adSize);
		string printed = Printed(ads.ShowInterstitial);
		Assert.StartsWith("Interstitial is not ready yet.\nHandleInterstitialFailedToLoad", printed);
		Object.Destroy(ads.gameObject);
	}
}
