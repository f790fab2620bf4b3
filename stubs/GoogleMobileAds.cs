// Stand-in for the Google Mobile Ads (AdMob) SDK, with no network: a requested interstitial is
// loaded at once, and showing a loaded one counts it and uses it up.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () => new AdRequest ();
		}
	}

	public class InterstitialAd
	{
		public static int shown;
		bool loaded;

		public InterstitialAd (string adUnitId) { }
		public void LoadAd (AdRequest request) { loaded = true; }
		public bool IsLoaded () => loaded;

		public void Show ()
		{
			if (loaded)
				shown++;
			loaded = false;
		}
	}
}
