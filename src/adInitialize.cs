/*
 * Sets up the ad networks once per run through the AdsManager singleton and exposes public methods
 * that pass show, hide, load and request calls on to it, most of them as a single forwarded call.
 * It also holds an Android check for whether a package can be launched and a method that opens a
 * Play Store search for this app. The network IDs and native ad sizes come from Inspector fields
 * and go to AdsManager only during the first Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class adInitialize : MonoBehaviour
{
    /// <summary>
    /// These fields are private but serialized, so their values are set in the Inspector; a value
    /// saved there replaces the initializer shown here.
    /// </summary>
    [SerializeField] string AppLovin_sdk_Key = "YOUR_APPLOVIN_SDK_KEY";
    [SerializeField] string BannerId;
    [SerializeField] string InterstitialId;
    [SerializeField] string unityid;
    [SerializeField] string heyzappid;
    [SerializeField] string admobRewardedVideo;
    public string adcolonyZoneID;
    public string adcolonyAppID;

    public string smallNativeID;
    public string mediumNativeID;
    public string largeNativeID;

    /// <summary>
    /// Screen positions passed, with the sizes below, to the three native ad init calls in Awake.
    /// </summary>
    public GoogleMobileAds.Api.AdPosition smallNativePosition;
    public GoogleMobileAds.Api.AdPosition mediumNativePosition;
    public GoogleMobileAds.Api.AdPosition largeNativePosition;
    /// <summary>
    /// Receives the result text from playStoreInstalled.
    /// </summary>
    public Text stateText;
    /// <summary>
    /// Native ad sizes in width and height pairs; by default all three are 280 wide, and the
    /// heights are 80, 132 and 250 for small, medium and large.
    /// </summary>
    public int smallheight=80;
    public int smallwidth=280;

    public int mediumheight=132;
    public int mediumwidth=280;

    public int largeheight=250;
    public int largewidth=280;
    /// <summary>
    /// The field is static, so it keeps its value across scene loads within one process. The first
    /// adInitialize to wake clears it, and every later instance skips the whole setup block.
    /// </summary>
    public static bool initializeOnce = true;


    void Awake()
    {
        // This runs on every Awake, even when setup is skipped, so time moves at normal speed
        // whenever this object loads.
        Time.timeScale = 1f;
        if (initializeOnce)
        {
            initializeOnce = false;
            // BannerAtLeft is set before initAdmobBanner is called.
            AdsManager.BannerAtLeft = true;
            AdsManager.Instance.initAdmobBanner(BannerId);
            AdsManager.Instance.initAdmobInterstitial(InterstitialId);
            AdsManager.Instance.InitUnityadd(unityid);
            AdsManager.Instance.InitHeyzap(heyzappid);
            AdsManager.Instance.InitAppLovin(AppLovin_sdk_Key);
            AdsManager.Instance.LoadAppLovin();
            // Each native ad gets its own ID, size and position; with the defaults the small one
            // is requested at 280 by 80.
            AdsManager.Instance.initSmallNativeAd(smallNativeID, smallwidth, smallheight, smallNativePosition);
            AdsManager.Instance.initMediumNativeAd(mediumNativeID, mediumwidth, mediumheight, mediumNativePosition);
            AdsManager.Instance.initLargeNativeAd(largeNativeID, largewidth, largeheight, largeNativePosition);
             
             // The AppLovin rewarded video is requested last; showRewardedApplovin later calls
             // AdsManager to show it.
             AdsManager.Instance.LoadApLovinRewardedVideo();
            
            
        }
    }
    public void hideInterstitial()
    {
        AdsManager.Instance.HideAdmobInterstitial();
    }
    public void requestAdmobRewarded()
    {
        AdsManager.Instance.RequestRewardBasedVideo(admobRewardedVideo);
    }
    public void showAdmobRewarded()
    {
        AdsManager.Instance.ShowRewardBasedVideo();
    }
    
    /// <summary>
    /// The native ad size is chosen by the string "small", "medium" or "large", which these three
    /// methods pass to showNativeAds.
    /// </summary>
    public void showSmallNativeAd()
    {
        AdsManager.Instance.showNativeAds("small");
    }
    public void showmediumNativeAd()
    {
        AdsManager.Instance.showNativeAds("medium");
    }
    public void showlargeNativeAd()
    {
        AdsManager.Instance.showNativeAds("large");
    }
    public void showAdmobBanner()
    {
        AdsManager.Instance.showBanner();
    }
    
    public void hideSmallNativeAd()
    {
        AdsManager.Instance.hideSmallNativeAd();
    }
    public void hideMediumNativeAd()
    {
        AdsManager.Instance.hideMediumNativeAd();
    }
    public void hideLargeNativeAd()
    {
        AdsManager.Instance.hideLargeNativeAd();
        print("hide large native ad");
    }
    public void hideAdmobBanner()
    {
        AdsManager.Instance.hideBanner();
    }
    public void showAdmobInterstitial()
    {
        AdsManager.Instance.ShowInterstitail();
    }
    /// <summary>
    /// The bool from IsAppInstalled is turned into text, so the label reads "True: found" or
    /// "False: found".
    /// </summary>
    public void playStoreInstalled()
    {
        stateText.text = IsAppInstalled("com.android.vending") +": found";
    }
    /// <summary>
    /// Asks the current Unity activity's Android PackageManager for a launch intent for bundleID. A
    /// null intent means false. An exception from that lookup is logged and also gives false,
    /// because launchIntent stays null. It relies on AndroidJavaClass, so it works only in the
    /// Android player.
    /// </summary>
    public bool IsAppInstalled(string bundleID)
    {
    AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 
    AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"); 
    AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
        Debug.Log(" ********LaunchOtherApp ");
    AndroidJavaObject launchIntent = null;
    try
    {

        launchIntent = packageManager.Call<AndroidJavaObject> ("getLaunchIntentForPackage",bundleID);
    }catch (System.Exception e)
    {
        Debug.Log("exception"+e.Message);
    }


        if (launchIntent == null)
        return false;
        return true;
    }
    /// <summary>
    /// Opens the Play Store web search for this app's bundle identifier, with the English language
    /// parameter added.
    /// </summary>
    public void bundleFromURL() {
        Application.OpenURL(
            "https://play.google.com/store/search?q=" + Application.bundleIdentifier + "&hl=en");
    }
    public void showUnityAD()
    {
        AdsManager.Instance.ShowUnityADS();
    }
    public void showApplovin()
    {
        AdsManager.Instance.ShowAppLovin();
    }
    /// <summary>
    /// Lets the UI request another AppLovin ad after the one loaded during setup.
    /// </summary>
    public void loadApplovin()
    {
        AdsManager.Instance.LoadAppLovin();
    }
    public void showRewardedApplovin()
    {
        AdsManager.Instance.ShowApLovinRewardedVideo();
    }

    public void showHeyzap()
    {

        AdsManager.Instance.heyzapShow();
    }
    public void showTestSuite()
    {
        AdsManager.Instance.showTestSuite();

    }
}
