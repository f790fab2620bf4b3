using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Lazily created singleton for the interstitial ads: AdMob, with one interstitial kept loaded (requested
/// when the manager is made and again after each show), and AppLovin.
/// </summary>
public class adsManager
{
	private static adsManager _instance;

	private const string admobInterstitialId = "YOUR_ADMOB_INTERSTITIAL_ID";
	private InterstitialAd interstitial;

	private adsManager()
	{
		RequestInterstitial();
	}

	public static adsManager Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new adsManager();
			}

			return _instance;
		}
	}

	public void RequestInterstitial()
	{
		interstitial = new InterstitialAd(admobInterstitialId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	// Shows the AdMob interstitial once it has loaded, then requests the next.
	public void showAdmobIntertitial()
	{
		if (interstitial != null && interstitial.IsLoaded())
		{
			interstitial.Show();
			RequestInterstitial();
		}
	}

	public void showAppLovin()
	{
		AppLovin.ShowInterstitial();
	}
}
