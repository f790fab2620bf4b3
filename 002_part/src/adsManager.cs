using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Lazily created singleton for the interstitial ads: AdMob, requested before it is shown, and
/// AppLovin.
/// </summary>
public class adsManager
{
	private static adsManager _instance;

	private const string admobInterstitialId = "YOUR_ADMOB_INTERSTITIAL_ID";
	private InterstitialAd interstitial;

	private adsManager()
	{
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

	// Shows the AdMob interstitial only once one has loaded.
	public void showAdmobIntertitial()
	{
		if (interstitial != null && interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}

	public void showAppLovin()
	{
		AppLovin.ShowInterstitial();
	}
}
