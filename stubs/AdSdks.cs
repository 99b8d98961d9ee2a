// Stand-ins for the ad SDKs that the scripts call (admob, Heyzap, StartApp, AppLovin): ad services that
// can't be had here, not rebuilt. Each call prints one line; none answers a paid state.
using System;

namespace admob {

	public class AdPosition {
		public const int TOP_RIGHT = 2;
	}

	public class AdSize {

		public int width, height;

		public AdSize (int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public class Admob {

		static Admob instance = new Admob ();
		bool interstitialReady;

		public static Admob Instance () {
			return instance;
		}

		public void initAdmob (string bannerID, string interstitialID) {
			Console.WriteLine ("admob: initAdmob " + bannerID + " " + interstitialID);
		}

		public void loadInterstitial () {
			// Here the interstitial is ready as soon as loading is asked for, with no fetch; a
			// real ad SDK reports ready only once an ad has arrived.
			interstitialReady = true;
			Console.WriteLine ("admob: loadInterstitial");
		}

		public bool isInterstitialReady () {
			return interstitialReady;
		}

		public void showInterstitial () {
			interstitialReady = false;
			Console.WriteLine ("admob: showInterstitial");
		}

		public void showBannerRelative (AdSize size, int position, int marginY, string instanceName) {
			Console.WriteLine ("admob: showBannerRelative " + size.width + "x" + size.height + " " + instanceName);
		}
	}
}

namespace Heyzap {

	public class HeyzapAds {

		public static void Start (string publisherID, int options) {
			Console.WriteLine ("Heyzap: Start " + publisherID);
		}
	}

	public class HZInterstitialAd {

		public static void Fetch () {
			Console.WriteLine ("Heyzap: Fetch");
		}
	}
}

namespace StartApp {

	public class StartAppWrapper {

		public static void init () {
			Console.WriteLine ("StartApp: init");
		}

		public static void loadAd () {
			Console.WriteLine ("StartApp: loadAd");
		}

		public static void showSplash () {
			Console.WriteLine ("StartApp: showSplash");
		}

		public static void showAd () {
			Console.WriteLine ("StartApp: showAd");
		}
	}
}

public class AppLovin {

	public static void SetSdkKey (string sdkKey) {
		Console.WriteLine ("AppLovin: SetSdkKey " + sdkKey);
	}
}
