// Stand-in for the ad SDKs' AdsManager (AdMob, Chartboost, Leadbolt, Heyzap, Unity Ads): prints what it would show.
using UnityEngine;

public class AdsManager {
	static AdsManager shared;
	public string admobBannerID;
	public string admobIntertitialID;
	public string UnityAdsId;
	public bool showBannerAtTop;

	public static AdsManager SharedObject () {
		if (shared == null)
			shared = new AdsManager();
		return shared;
	}

	public void Initialize () {
		Debug.Log("Ads: initialized (banner " + admobBannerID + ", interstitial " + admobIntertitialID + ", Unity Ads " + UnityAdsId + ")");
	}

	public void ShowBanner () {
		Debug.Log("Ads: banner shown at " + (showBannerAtTop ? "top" : "bottom"));
	}

	public void HideBanner () {
		Debug.Log("Ads: banner hidden");
	}

	public void ShowAdmobInterstitial () {
		Debug.Log("Ads: AdMob interstitial shown");
	}

	public void HideAdmobInterstitial () {
		Debug.Log("Ads: AdMob interstitial hidden");
	}

	public void ShowChartboostInterstitial () {
		Debug.Log("Ads: Chartboost interstitial shown");
	}

	public void ShowLeadboltInterstitial () {
		Debug.Log("Ads: Leadbolt interstitial shown");
	}

	public void ShowHeyzapInterstitial () {
		Debug.Log("Ads: Heyzap interstitial shown");
	}

	public void ShowUnityADS () {
		Debug.Log("Ads: Unity Ads video shown");
	}
}
