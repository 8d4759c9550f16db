/*
 * Sets up ads when the scene starts: it starts the Heyzap SDK, gives the shared AdsManager its ad
 * IDs and a top banner position, initializes it and shows a banner. Each public method after that
 * makes one show or hide request to the Heyzap SDK or to AdsManager.
 */
using UnityEngine;

public class MediationADS : MonoBehaviour
{

	AdsManager manager;

	void Start ()
	{	

		Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);

		// The IDs and the banner flag are set before Initialize, and ShowBanner follows it.
		manager= AdsManager.SharedObject(); 
		manager.admobBannerID="YOUR_ADMOB_BANNER_ID";
		manager.showBannerAtTop = true;
		manager.admobIntertitialID="YOUR_ADMOB_INTERSTITIAL_ID";
		manager.UnityAdsId="YOUR_UNITY_ADS_GAME_ID";
		manager.Initialize(); //Call to Initialize All Ad Sdk
		AdsManager.SharedObject().ShowBanner();
	}

	void Update ()
	{
	}
	public void MediationAD()
	{
		Heyzap.HeyzapAds.ShowMediationTestSuite();
	}

	public void InterstitialAD()
	{
		Heyzap.HZInterstitialAd.Show ();
	}
		
	public void Mediationbanner()
	{
		// Places the mediation banner at the top, matching showBannerAtTop.
		Heyzap.HZBannerShowOptions bannerOptions = new Heyzap.HZBannerShowOptions {
			Position = "top"
		};
		Heyzap.HZBannerAd.ShowWithOptions(bannerOptions);
	}

	public void HideMediationbanner()
	{
		Heyzap.HZBannerAd.Hide();
	}
		
	public void AdmobInterstital()
	{
		AdsManager.SharedObject().ShowAdmobInterstitial();
	}

	public void HideAdmobInterstitial()
	{
		AdsManager.SharedObject().HideAdmobInterstitial();
	}

	public void Admobbanner()
	{
		AdsManager.SharedObject().ShowBanner();
	}

	public void HideAdmobbanner()
	{
		AdsManager.SharedObject().HideBanner();
	}

	public void ChartboostInterstital()
	{
		AdsManager.SharedObject().ShowChartboostInterstitial();

	}

	public void LeadboltInterstital()
	{
		AdsManager.SharedObject().ShowLeadboltInterstitial();
	}

	public void HeyzapInterstital()
	{
		AdsManager.SharedObject().ShowHeyzapInterstitial();
	}

	public void unityAd(){



		AdsManager.SharedObject().ShowUnityADS();
	}
}
