using UnityEngine;
using System;
using GoogleMobileAds.Api;

/// <summary>
/// AdMob on the "AdmobObj" object: a banner made and loaded at start, an interstitial on request,
/// and a timer that GameManager reads before it shows an interstitial.
/// </summary>
public class GoogleMobileAdsCustomScript : MonoBehaviour {
	
	public string bannerUnitId, interstitialUnitId;
	public float adInterval = 30; //seconds between interstitials
	public BannerView bannerView;
	public int adTimerReady;
	public int admobInterstitialLoaded;
	public int admobIntFailed;
	
	InterstitialAd interstitial;
	float adTimerStart;
	
	void Start ()
	{
		bannerView = new BannerView(bannerUnitId, AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd(new AdRequest.Builder().Build());
		resetAdTimer();
	}
	
	void Update ()
	{
		if (Time.time - adTimerStart >= adInterval)
		{
			adTimerReady = 1;
		}
	}
	
	public void resetAdTimer ()
	{
		adTimerStart = Time.time;
	}
	
	public void RequestInterstitial ()
	{
		interstitial = new InterstitialAd(interstitialUnitId);
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}
	
	public void ShowInterstitial ()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}
	
	void HandleInterstitialLoaded (object sender, EventArgs args)
	{
		admobInterstitialLoaded = 1;
	}
	
	void HandleInterstitialFailedToLoad (object sender, AdFailedToLoadEventArgs args)
	{
		admobIntFailed = 1;
		Debug.Log("Interstitial failed to load: " + args.Message);
	}
}
