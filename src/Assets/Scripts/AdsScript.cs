/*
 * Starts five ad SDKs (AdMob, Unity Ads, Heyzap, StartApp and AppLovin) in Start and shows a
 * bottom AdMob banner. It preloads an interstitial for AdMob, Heyzap, StartApp and AppLovin, and
 * exposes one public method per network that shows that network's ad.
 */
using UnityEngine;
public class AdsScript : MonoBehaviour {

	void Start () {

		//Initialize Admob
		admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_CENTER, 0,"defaultBanner");
		admob.Admob.Instance().loadInterstitial();

		//Initialize Unity Ads
		UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");

		//Initialize Heyzap Ads
		global::Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", 0);
		global::Heyzap.HZInterstitialAd.Fetch ();

		//Initialize StartApp
		global::StartApp.StartAppWrapper.init ();
		global::StartApp.StartAppWrapper.loadAd ();

		//Initialize Applovin
		AppLovin.SetSdkKey ("YOUR_APPLOVIN_SDK_KEY");
		AppLovin.InitializeSdk ();
		AppLovin.PreloadInterstitial ();
	}	

	void Update () {

	}

	public void AdmobInter(){
		admob.Admob.Instance().showInterstitial();
		// Loads the next interstitial right after showing one, so a later call has one ready;
		// StartApp and AppLovin use the same show-then-reload order, while Heyzap is fetched only
		// in Start.
		admob.Admob.Instance().loadInterstitial();
	}

	public void Unity(){
		UnityEngine.Advertisements.Advertisement.Show ();	
	}

	public void Heyzap(){
		global::Heyzap.HZInterstitialAd.Show ();
	}

	public void StartApp(){
		global::StartApp.StartAppWrapper.showAd ();
		global::StartApp.StartAppWrapper.loadAd ();
	}

	public void Applovin(){
		AppLovin.ShowInterstitial ();
		AppLovin.PreloadInterstitial ();
	}


}
