// Stand-ins for the ad libraries: Unity Ads (Advertisement), Heyzap (HeyzapAds, HZInterstitialAd),
// the AdMob interstitial (AdmobInterstitial) and the GoogleMobileAds types that
// src/GoogleMobileAds names. No ad network is reached: a shown ad is a printed line.
using System;
using UnityEngine;

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		public static void Initialize(string gameId, bool testMode) { }
		public static void Show() { Debug.Log("Unity Ads: ad shown"); }
	}
}

namespace Heyzap {

	public static class HeyzapAds {
		public const int FLAG_NO_OPTIONS = 0;
		public static void Start(string publisherId, int options) { }
	}

	public static class HZInterstitialAd {
		public static void Show() { Debug.Log("Heyzap: interstitial shown"); }
	}
}

namespace GoogleMobileAds.Api {

	public class AdSize { }

	public class AdRequest { }

	public class AdFailedToLoadEventArgs : EventArgs { }
}

// Kept across scene loads, since the level scenes find the "Admob" object that the menu made.
public class AdmobInterstitial : MonoBehaviour {
	void Awake () {
		DontDestroyOnLoad(gameObject);
	}

	public void ShowInterstitial () {
		Debug.Log("AdMob: interstitial shown");
	}
}
