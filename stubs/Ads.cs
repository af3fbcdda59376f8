// Stand-in for the ad SDKs (AdMob, Unity Ads, Heyzap, StartApp, AppLovin): no network, each call prints the one thing it would do.
using System;

namespace admob {

	public class AdSize {

		public static AdSize Banner = new AdSize (320, 50);
		public int width, height;

		public AdSize (int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public enum AdPosition { TOP_LEFT, TOP_RIGHT, BOTTOM_LEFT, BOTTOM_RIGHT, BOTTOM_CENTER }

	public class Admob {

		static Admob instance = new Admob ();
		bool interstitialLoaded;

		public static Admob Instance () {
			return instance;
		}

		public void setTesting (bool testing) {
			Console.WriteLine ("ad: AdMob testing " + testing);
		}

		public void initAdmob (string bannerId, string interstitialId) {
			Console.WriteLine ("ad: AdMob init, banner " + bannerId + ", interstitial " + interstitialId);
		}

		public void loadInterstitial () {
			// Marks the interstitial ready at once, so isInterstitialReady is true right after
			// this call. A real AdMob interstitial becomes ready only when its network load
			// completes.
			interstitialLoaded = true;
			Console.WriteLine ("ad: AdMob loads an interstitial");
		}

		public bool isInterstitialReady () {
			return interstitialLoaded;
		}

		public void showInterstitial () {
			interstitialLoaded = false;
			Console.WriteLine ("ad: AdMob shows an interstitial");
		}

		public void showBannerRelative (AdSize size, AdPosition position, int marginY, string name) {
			Console.WriteLine ("ad: AdMob shows banner " + name + " " + size.width + "x" + size.height + " at " + position);
		}

		public void showNativeBannerRelative (AdSize size, AdPosition position, int marginY, string unitId, string name) {
			Console.WriteLine ("ad: AdMob shows native banner " + name + " (" + unitId + ") " + size.width + "x" + size.height + " at " + position);
		}

		public void removeNativeBanner (string name) {
			Console.WriteLine ("ad: AdMob removes native banner " + name);
		}
	}
}

namespace UnityEngine.Advertisements {

	public static class Advertisement {

		public static void Initialize (string gameId) {
			Console.WriteLine ("ad: Unity Ads init " + gameId);
		}

		public static void Show () {
			Console.WriteLine ("ad: Unity Ads shows an ad");
		}
	}
}

namespace Heyzap {

	public static class HeyzapAds {

		public static void Start (string publisherId, int options) {
			Console.WriteLine ("ad: Heyzap start " + publisherId);
		}
	}

	public static class HZInterstitialAd {

		public static void Fetch () {
			Console.WriteLine ("ad: Heyzap fetches an interstitial");
		}

		public static void Show () {
			Console.WriteLine ("ad: Heyzap shows an interstitial");
		}
	}
}

namespace StartApp {

	public static class StartAppWrapper {

		public static void init () {
			Console.WriteLine ("ad: StartApp init");
		}

		public static void loadAd () {
			Console.WriteLine ("ad: StartApp loads an interstitial");
		}

		public static void showAd () {
			Console.WriteLine ("ad: StartApp shows an interstitial");
		}

		public static void showSplash () {
			Console.WriteLine ("ad: StartApp shows its splash");
		}
	}
}

public static class AppLovin {

	public static void SetSdkKey (string key) {
		Console.WriteLine ("ad: AppLovin sdk key " + key);
	}

	public static void InitializeSdk () {
		Console.WriteLine ("ad: AppLovin init");
	}

	public static void PreloadInterstitial () {
		Console.WriteLine ("ad: AppLovin loads an interstitial");
	}

	public static void ShowInterstitial () {
		Console.WriteLine ("ad: AppLovin shows an interstitial");
	}
}
