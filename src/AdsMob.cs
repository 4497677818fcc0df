using UnityEngine;

using GoogleMobileAds;

using GoogleMobileAds.Api;


    /******************************************
* 
* AdsMob
* 
* Creates, displays and destroys the Admob plugin.
* 
*******************************************/

public class AdsMob : MonoBehaviour
{

    /// <summary>
    /// Objects for Admob Banners and Interstitials
    /// </summary>
    public static BannerView banner;
    /// <summary>
    /// Static so scene scripts can call ShowAdmobInterstitial. It stays null until
    /// InitializeAdmobInterstitial has run, so showing before then throws.
    /// </summary>
    public static InterstitialAd interstitial;


    /// <summary>
    /// Called at the start of the game, this will initialise the Admob banner and interstitial.
    /// The banner is shown right away.
    /// </summary>
    void Start()
    {
        // Initializes the banner and the Interstitial.
        InitializeAdmobBanner();
        InitializeAdmobInterstitial();

    }

    /// <summary>
    /// Unused, but Unity specific function.
    /// </summary>
	void Update()
	{

	}


    /// <summary>
    /// Methods to handle each available banner call.
    /// </summary>  	


public static void InitializeAdmobBanner()
    {

        // The smart banner spans the screen width at the top and is shown at once, without waiting
        // for the load to finish.
        if (banner != null) banner.Destroy();
        banner = new BannerView("ca-app-pub-0000000000000000/0000000000", AdSize.SmartBanner, AdPosition.Top);

        AdRequest request = createAdRequest();

        // Load the banner with the request.
        banner.LoadAd(request);

        banner.Show();


    }

    /// <summary>
    /// Both ad units share this plain request, which has no targeting options.
    /// </summary>
    public static  AdRequest createAdRequest()
    {
        return new AdRequest.Builder()
            .Build();
    }

    public static void InitializeAdmobInterstitial()
    {
        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd("ca-app-pub-0000000000000000/1111111111");

        // Create an empty ad request.
        AdRequest request = createAdRequest();

        // Load the interstitial with the request.
        interstitial.LoadAd(request);
    }

    public static void ShowAdmobInterstitial()
    {
        interstitial.Show();
    }


}
