// Stand-in for the Heyzap ads SDK: prints what it would show.
using UnityEngine;

namespace Heyzap {
	public class HeyzapAds {
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start (string publisherId, int options) {
			Debug.Log("Heyzap: started for publisher " + publisherId);
		}

		public static void ShowMediationTestSuite () {
			Debug.Log("Heyzap: mediation test suite shown");
		}
	}

	public class HZInterstitialAd {
		/// <summary>
		/// Only logs here; the Heyzap SDK shows an interstitial ad.
		/// </summary>
		public static void Show () {
			Debug.Log("Heyzap: interstitial shown");
		}
	}

	public class HZBannerShowOptions {
		public string Position;
	}

	public class HZBannerAd {
		public static void ShowWithOptions (HZBannerShowOptions options) {
			Debug.Log("Heyzap: banner shown at " + options.Position);
		}

		public static void Hide () {
			Debug.Log("Heyzap: banner hidden");
		}
	}
}
