// Stand-in for the mobile ad service (GoogleMobileAds.Api): an interstitial that a request marks
// loaded and that Show prints as "[ad] interstitial shown" and uses up. It serves no ad.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded() => loaded;

		public void Show()
		{
			if (!loaded) return;
			Console.WriteLine("[ad] interstitial shown");
			loaded = false;
		}
	}
}
