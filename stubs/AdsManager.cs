// A plain stand-in of the ad networks' manager, not the networks: every call prints itself and its
// arguments, and no ad is shown.
using System.Runtime.CompilerServices;
using GoogleMobileAds.Api;
using UnityEngine;

// Unity's own ads: src only names the namespace in a using line.
namespace UnityEngine.Advertisements {
}

/// <summary>
/// Instance creates one shared AdsManager on first read, and each public method hands its arguments
/// to Call, which logs them after "ads: " and the caller's name from CallerMemberName, so
/// showBanner () logs "ads: showBanner()".
/// </summary>
public class AdsManager {

	public static bool BannerAtLeft;
	static AdsManager instance;

	public static AdsManager Instance {
		get { return instance ?? (instance = new AdsManager ()); }
	}

	static void Call (string args = "", [CallerMemberName] string name = "") {
		Debug.Log ("ads: " + name + "(" + args + ")");
	}

	public void initAdmobBanner (string id) { Call (id); }
	public void initAdmobInterstitial (string id) { Call (id); }
	public void InitUnityadd (string id) { Call (id); }
	public void InitHeyzap (string id) { Call (id); }
	public void InitAppLovin (string key) { Call (key); }
	public void LoadAppLovin () { Call (); }
	public void LoadApLovinRewardedVideo () { Call (); }
	public void initSmallNativeAd (string id, int width, int height, AdPosition position) { Call (id + ", " + width + ", " + height + ", " + position); }
	public void initMediumNativeAd (string id, int width, int height, AdPosition position) { Call (id + ", " + width + ", " + height + ", " + position); }
	public void initLargeNativeAd (string id, int width, int height, AdPosition position) { Call (id + ", " + width + ", " + height + ", " + position); }
	public void showBanner () { Call (); }
	public void hideBanner () { Call (); }
	public void ShowInterstitail () { Call (); }
	public void HideAdmobInterstitial () { Call (); }
	public void RequestRewardBasedVideo (string id) { Call (id); }
	public void ShowRewardBasedVideo () { Call (); }
	public void showNativeAds (string size) { Call (size); }
	public void hideSmallNativeAd () { Call (); }
	public void hideMediumNativeAd () { Call (); }
	public void hideLargeNativeAd () { Call (); }
	public void NativeBanner () { Call (); }
	public void QuitAD () { Call (); }
	public void LevelFailAd () { Call (); }
	public void LevelPauseAD () { Call (); }
	public void LevelCompleteAD () { Call (); }
	public void ShowUnityADS () { Call (); }
	public void ShowAppLovin () { Call (); }
	public void ShowApLovinRewardedVideo () { Call (); }
	public void heyzapShow () { Call (); }
	public void showTestSuite () { Call (); }
}
