/*
 * Checks, through the menu scene, that ad set-up and ad buttons reach the ads manager, which logs
 * each call. Each test issues typed commands and then counts or searches the printed lines.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AdsTests : Play {

	[Fact]
	public void NetworksAreSetUpOncePerRun () {
		// The flag is static and survives scene loads, so leaving the menu and returning must not
		// set the networks up a second time.
		adInitialize.initializeOnce = true;
		Open ("Menu", "click play_menu", "click goBack");
		Assert.Equal ("Menu", Scene);
		Assert.Equal (1, Times ("ads: initAdmobBanner("));
		// The banner id is empty, so the logged arguments begin with ", " before the width 280 and
		// height 80.
		Assert.Equal (1, Times ("ads: initSmallNativeAd(, 280, 80, Top)"));
		Assert.True (AdsManager.BannerAtLeft);
	}

	[Fact]
	public void AdButtonsReachTheAdNetworks () {
		Open ("Menu");
		foreach (string[] button in new[] {
			new[] { "showAdmobBanner", "showBanner()" }, new[] { "hideAdmobBanner", "hideBanner()" },
			new[] { "showAdmobInterstitial", "ShowInterstitail()" }, new[] { "hideInterstitial", "HideAdmobInterstitial()" },
			new[] { "showSmallNativeAd", "showNativeAds(small)" }, new[] { "showmediumNativeAd", "showNativeAds(medium)" },
			new[] { "showlargeNativeAd", "showNativeAds(large)" }, new[] { "hideSmallNativeAd", "hideSmallNativeAd()" },
			new[] { "hideMediumNativeAd", "hideMediumNativeAd()" }, new[] { "hideLargeNativeAd", "hideLargeNativeAd()" },
			new[] { "requestAdmobRewarded", "RequestRewardBasedVideo(" }, new[] { "showAdmobRewarded", "ShowRewardBasedVideo()" },
			new[] { "showUnityAD", "ShowUnityADS()" }, new[] { "showApplovin", "ShowAppLovin()" },
			new[] { "loadApplovin", "LoadAppLovin()" }, new[] { "showRewardedApplovin", "ShowApLovinRewardedVideo()" },
			new[] { "showHeyzap", "heyzapShow()" }, new[] { "showTestSuite", "showTestSuite()" } }) {
			// Counting before and after each click ignores earlier prints; every click must add
			// exactly one matching line. The rewarded request is matched by prefix only, since its
			// id follows the parenthesis.
			int before = Times ("ads: " + button[1]);
			Do ("click " + button[0]);
			Assert.Equal (before + 1, Times ("ads: " + button[1]));
		}
	}

	[Fact]
	public void PlayStoreInstalledAsksTheDevice () {
		try {
			// The Android stub reports an app as installed only when its package appears in this
			// comma-separated list, which here includes com.android.vending.
			Environment.SetEnvironmentVariable ("DEVICE_APPS", "com.example.other,com.android.vending");
			Open ("Menu", "click playStoreInstalled");
			Assert.Equal ("True: found", Get<Text> ("stateText").text);
			Environment.SetEnvironmentVariable ("DEVICE_APPS", "com.example.other");
			Do ("click playStoreInstalled");
			Assert.Equal ("False: found", Get<Text> ("stateText").text);
		} finally {
			// Environment variables are process-wide, so clearing the variable keeps other tests
			// from seeing installed apps.
			Environment.SetEnvironmentVariable ("DEVICE_APPS", null);
		}
	}

	[Fact]
	public void BundleFromURLOpensTheStoreSearch () {
		Open ("Menu", "click bundleFromURL");
		// The expected address is built from the bundle identifier the stub sets.
		Assert.Contains ("device: opens https://play.google.com/store/search?q=" + Application.bundleIdentifier + "&hl=en", Printed);
	}
}
