using UnityEngine;
/// <summary>
/// Starts every ad network and shows the fixed banner layout once, in Awake.
/// </summary>
public class AdInitialization : MonoBehaviour {

	// Use this for initialization
	void Awake ()
	{
		// Resets timeScale so this scene does not start paused.
		Time.timeScale = 1;
		// A missing key reads 0, so ads are on by default. Any nonzero ADSUNLOCK skips all ad
		// setup and the interstitial.
		if (PlayerPrefs.GetInt("ADSUNLOCK") == 0) {


			//Initialize Admob
			admob.Admob.Instance ().setTesting (true);
			admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
			admob.Admob.Instance ().loadInterstitial ();
			admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
			// The last argument names each native banner. func2 to func5 reuse the same names,
			// sizes and positions.
			admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize (280, 80), admob.AdPosition.TOP_RIGHT, 0,"YOUR_ADMOB_NATIVE_UNIT_ID_1","Native1");
			admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize (280, 250), admob.AdPosition.BOTTOM_LEFT, 0,"YOUR_ADMOB_NATIVE_UNIT_ID_2","Native2");
			admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize (280, 250), admob.AdPosition.BOTTOM_RIGHT, 0,"YOUR_ADMOB_NATIVE_UNIT_ID_3","Native3");

			//Initialize Unity Ads
			UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");

			//Initialize Heyzap Ads
			Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", 0);
			Heyzap.HZInterstitialAd.Fetch ();
		
			//Initialize StartApp
			StartApp.StartAppWrapper.init ();
			StartApp.StartAppWrapper.loadAd ();

			//Initialize Applovin
			AppLovin.SetSdkKey ("YOUR_APPLOVIN_SDK_KEY");
			AppLovin.InitializeSdk ();
			AppLovin.PreloadInterstitial ();
			//Show an interstitial
			ShowInterstitial ();
		}
	}


	void ShowNextLevel(){
	}

	/// <summary>
	/// When no AdMob interstitial is loaded yet, the StartApp splash is shown instead.
	/// </summary>
	void ShowInterstitial(){
		if (admob.Admob.Instance().isInterstitialReady()){
			admob.Admob.Instance().showInterstitial ();
		}
		else {
			StartApp.StartAppWrapper.showSplash ();
		}
	}

	/// <summary>
	/// func1 to func5 re-show the banners from Awake with identical arguments.
	/// </summary>
	public void func1(){
		admob.Admob.Instance().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
	}

	public void func2(){
		admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize (280, 80), admob.AdPosition.TOP_RIGHT, 0,"YOUR_ADMOB_NATIVE_UNIT_ID_1","Native1");
	}

	public void func3(){
		admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize (280, 250), admob.AdPosition.BOTTOM_LEFT, 0,"YOUR_ADMOB_NATIVE_UNIT_ID_2","Native2");
	}
	public void func4(){
		admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize (280, 250), admob.AdPosition.BOTTOM_RIGHT, 0,"YOUR_ADMOB_NATIVE_UNIT_ID_3","Native3");
	}

	public void func5(){
		admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize (280, 80), admob.AdPosition.TOP_RIGHT, 0,"YOUR_ADMOB_NATIVE_UNIT_ID_1","Native1");
		admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize (280, 250), admob.AdPosition.BOTTOM_LEFT, 0,"YOUR_ADMOB_NATIVE_UNIT_ID_2","Native2");
		admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize (280, 250), admob.AdPosition.BOTTOM_RIGHT, 0,"YOUR_ADMOB_NATIVE_UNIT_ID_3","Native3");
	}

	public void func6(){
		admob.Admob.Instance().removeNativeBanner ("defaultNativeBanner");
	}
}
