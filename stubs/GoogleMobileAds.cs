// Stand-in for the Google Mobile Ads SDK, an ad service (not the SDK), beside the first commit's
// AdFailedToLoadEventArgs: a load succeeds at once unless AdRequest.noFill is set, and showing an
// interstitial prints it.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Bottom }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest
	{
		public static bool noFill; // set by the host: every load fails

		public class Builder
		{
			public AdRequest Build () { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		bool loaded;
		public bool showing;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) {}

		public void LoadAd (AdRequest request) { showing = loaded = !AdRequest.noFill; }
		public void Show () { showing = loaded; }
		public void Hide () { showing = false; }
	}

	public class InterstitialAd
	{
		bool loaded;
		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		public InterstitialAd (string adUnitId) {}

		public void LoadAd (AdRequest request)
		{
			loaded = !AdRequest.noFill;
			if (loaded && AdLoaded != null)
				AdLoaded(this, EventArgs.Empty);
			if (!loaded && AdFailedToLoad != null)
				AdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "No fill" });
		}

		public bool IsLoaded () { return loaded; }

		public void Show ()
		{
			Debug.Log(loaded ? "AdMob: interstitial shown" : "AdMob: no interstitial to show");
			loaded = false;
		}
	}
}
