/*
 * Wraps the Google Mobile Ads, Unity Ads and Chartboost SDKs behind static calls. The first Start
 * to run copies inspector settings into static fields, then creates and shows an AdMob banner,
 * loads an interstitial, initializes Unity Ads and caches a Chartboost interstitial. Later
 * instances skip this setup through FirstTimeFlag. Other scripts then call the static show, hide
 * and link methods, which depend on that setup having run.
 */
using UnityEngine;
using UnityEngine.Advertisements;

using ChartboostSDK;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class TsAdsManager : MonoBehaviour 
{

    /***************  Google Ads  ***************/

    [Header("Google Ad Id's")]
    public string PSBannerID = string.Empty;

    [Space(8)]
    public string PSInterstitialID = string.Empty;

    [Space(8)]
    public string PSUnityID = string.Empty;

    [Space(20)]
    public string GooglePackage = string.Empty;

    //==========================================================


    /***************  Apple  ***************/

    [Space(8)]
    [Header("Apple Ad Id's")]
    public string APBannerID = string.Empty;

    [Space(8)]
    public string APInterstitialID = string.Empty;

    [Space(8)]
    public string APUnityID = string.Empty;

    [Space(8)]
    public string AppleURL = string.Empty;


    //======================================================

    [Space(20)]
    public AMPosition BannerPosition;

    [Space(20)]
    public AccountName GameAccount;

    [Space(20)]
    public GameType GameGenre;

    public bool IOSBannerTest;

    /// <summary>
    /// Static copies of the inspector values, filled once in Start so that the static methods can
    /// reach them without an instance.
    /// </summary>
    private static string AMBannerLoc = null;
    private static string AMInterstitialLoc;
    private static string AndroidUnityIDLoc;
    private static string IOSUnityIDLoc;
    private static string AppleUrlLoc;
    private static string BannerPosLoc;
    private static string GooglePackageLoc;
    private static string AccountNameLoc;
    private static string GameGenreLoc;
    private static bool BannerTestLoc;
    /// <summary>
    /// Static, so it stays set across scene loads and for every instance; once it is true, no later
    /// Start repeats the setup.
    /// </summary>
    public static bool FirstTimeFlag;


    void Start()
    {
        if (!FirstTimeFlag)
        {
            FirstTimeFlag = true;
            // Enum values are kept as their names and compared as strings later; for example,
            // BannerPosition Top gives "Top".
            BannerPosLoc = BannerPosition.ToString();
            AccountNameLoc = GameAccount.ToString();
            GameGenreLoc = GameGenre.ToString();

            AMBannerLoc = PSBannerID;
            AMInterstitialLoc = PSInterstitialID;
            AndroidUnityIDLoc = PSUnityID;
            GooglePackageLoc = GooglePackage;

            // The banner and interstitial need the ids and genre copied above, so these calls must
            // come after the copies.
            InitializeAdmobBanner();
            InitializeAdmobInterstitial();
            InitializeUnityAds();
            InitializeChartboost();
        }


    }

    /* Google Admob ads */
    private static void InitializeAdmobBanner()
    {
        // Only "Top" puts the banner at the top; every other position value falls back to the
        // bottom.
        if (BannerPosLoc.Equals("Top"))
        {
            banner = new BannerView(AMBannerLoc, AdSize.SmartBanner, AdPosition.Top);
        }
        else
        {
            banner = new BannerView(AMBannerLoc, AdSize.SmartBanner, AdPosition.Bottom);
        }
        // Load a banner ad
        banner.LoadAd(createAdRequest());
        banner.Show();
    }

    public static void InitializeAdmobInterstitial()
    {
        interstitial = new InterstitialAd(AMInterstitialLoc);
        interstitial.LoadAd(createAdRequest());
    }

    public static void ShowAdmobInterstitial()
    {
        // interstitial is first set in Start's initialization; calling this earlier throws a
        // NullReferenceException. A shown interstitial is spent, so the next one is loaded.
        interstitial.Show();
        InitializeAdmobInterstitial();
    }

    private static AdRequest createAdRequest()
    {
        // Only the Game2D genre tags requests for child-directed treatment; Game3D and any other
        // genre send an untagged request.
        if (GameGenreLoc.Equals("Game2D"))
        {
            return new AdRequest.Builder()
                .TagForChildDirectedTreatment(true)
                .Build();
        }
        else if (GameGenreLoc.Equals("Game3D"))
        {
            return new AdRequest.Builder()
                .Build();
        }
        else
        {
            return new AdRequest.Builder()
                .Build();
        }
    }

    public static void VisibleAdmob()
    {
        banner.Show();
    }
	
	public static void HideAdmob()
    {
		banner.Hide();
	}

    public static GoogleMobileAds.Api.BannerView banner;
    public static GoogleMobileAds.Api.InterstitialAd interstitial;


    /* Unity Ads */

    public void InitializeUnityAds()
    {
        // Initializes Unity Ads with the Android game id, and only when the platform reports
        // support.
        if (Advertisement.isSupported)
            Advertisement.Initialize(AndroidUnityIDLoc);
    }

    /// <summary>
    /// Falls back to the AdMob interstitial when no Unity ad is ready, so the call hands off to
    /// AdMob instead of doing nothing.
    /// </summary>
    public static void ShowUnityAd()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            ShowAdmobInterstitial();
        }
    }
    /* Chartboost */
    private void InitializeChartboost()
    {
        // Caching in advance lets ShowChartboost display the interstitial for the default location
        // without waiting for a download.
        Chartboost.cacheInterstitial(CBLocation.Default);
    }

    public static void ShowChartboost()
    {
        Chartboost.showInterstitial(CBLocation.Default);
    }

    public static void RateUs()
    {
        // Both link methods do nothing while GameManager reports its exit dialog as enabled, so no
        // link opens behind that dialog.
        if (!GameManager.Instance.b_ExitDialogEnable)
        {
            Application.OpenURL("market://details?id=" + GooglePackageLoc);
        }
    }

    public static void LoadMoreFun()
    {
        if (!GameManager.Instance.b_ExitDialogEnable)
        {
            // Each known account name opens a store search for one publisher; any other name opens
            // nothing.
            if (AccountNameLoc.Equals("KidsFunStudio"))
            {
                Application.OpenURL("market://search?q=pub:Brightleaf Play");
            }
            else if (AccountNameLoc.Equals("DorralorStudio"))
            {
                Application.OpenURL("market://search?q=pub:Dorralor Studio");
            }
            else if (AccountNameLoc.Equals("DoctorsFunStudio"))
            {
                Application.OpenURL("market://search?q=pub:Clinic Toys Lab");
            }
            else if (AccountNameLoc.Equals("LittleChampStudio"))
            {
                Application.OpenURL("market://search?q=pub:Tiny Hero Works");
            }
            else if (AccountNameLoc.Equals("BrataLio"))
            {
                Application.OpenURL("market://search?q=pub:Top 3D Gamers");
            }
            else if (AccountNameLoc.Equals("ExtremeLogics"))
            {
                Application.OpenURL("market://search?q=pub:Edge Puzzle House");
            }
            else if (AccountNameLoc.Equals("RenbeBex"))
            {
                Application.OpenURL("market://search?q=pub:RenbeBex");
            }
        }
    }
}
