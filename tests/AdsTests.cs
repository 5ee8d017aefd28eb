/*
 * Drives the ad flow only through the Play helpers and the engine's console output, reading the
 * AdMob script's timer and banner directly. The noFill switches on Chartboost and AdRequest make
 * the next loads fail; Play.NewPlayer turns them off again. GameOver is one full game over: a run
 * on a cleared path, a crash, a screen dump and a restart, joined so that a test can search all of
 * it for an ad message.
 */
using System.Linq;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class AdsTests
{
	/// <summary>
	/// The crash, show and restart outputs are joined so that an ad line printed at any of the
	/// three steps is found.
	/// </summary>
	static string GameOver ()
	{
		Play.StartRun(true);
		Play.Run("wait 1.5");
		return Play.Crash() + Play.Run("show") + Play.Restart();
	}

	[Fact]
	public void ChartboostShowsWhenTheTimerIsReadyAndAdMobAfterThreeMisses ()
	{
		Play.NewPlayer();
		Play.Tap("Play");
		GoogleMobileAdsCustomScript admob = Object.FindObjectOfType<GoogleMobileAdsCustomScript>();
		// The 31-second wait at the run's level is what lets the Chartboost timer count as ready
		// by the first game over.
		Play.Run("wait 31");
		Chartboost.noFill = true;
		Assert.Contains("Chartboost: interstitial shown", GameOver());
		// Showing the Chartboost interstitial is expected to reset the AdMob timer to zero and
		// leave the banner hidden.
		Assert.Equal(0, admob.adTimerReady);
		Assert.False(admob.bannerView.showing);

		// Two game overs show nothing, and the third shows the AdMob interstitial: those are the
		// three misses in the test's name.
		Assert.DoesNotContain("interstitial shown", GameOver() + GameOver());
		Assert.Contains("AdMob: interstitial shown", GameOver());

		AdRequest.noFill = true;
		string failed = GameOver();
		// Splitting on the message gives one piece more than there are matches, so two messages
		// give three pieces. Both loads report no fill once AdRequest.noFill is set.
		Assert.Equal(2, failed.Split("Interstitial failed to load: No fill").Length - 1);
		Play.StartRun(true);
		Play.Crash();
		// After a crash the banner is expected to be up, and opening Rank must hide it again.
		Assert.True(admob.bannerView.showing);
		Play.Tap("Rank");
		Assert.False(admob.bannerView.showing);
	}

	[Fact]
	public void ARewardedVideoPaysOnceWithTheMusicPausedAndIsOfferedAgainAfterFiveRestarts ()
	{
		Play.NewPlayer();
		AudioSource music = Object.FindObjectOfType<BGmusic>().GetComponent<AudioSource>();
		Play.StartRun(true);
		Play.Crash();
		for (int video = 1; video <= 2; video++) // the second video is paid and offered again as the first
		{
			int coins = PlayerPrefs.GetInt("coins");
			Assert.Contains("button Video", Play.Run("show"));
			Assert.Contains("Chartboost: rewarded video shown", Play.Tap("Video"));
			Assert.False(music.isPlaying);
			Play.Run("wait 3.1");
			// The reward arrives after the 3.1-second wait, exactly once, with the music stopped
			// while the video runs.
			Assert.Equal(coins + Chartboost.reward, PlayerPrefs.GetInt("coins"));
			Assert.True(music.isPlaying);
			string screen = Play.Run("wait 2.5", "show");
			Assert.Contains("text Coins: Coins: " + (coins + Chartboost.reward), screen);
			Assert.DoesNotContain("Video", screen);

			Play.Restart();
			// Four game overs after the restart must not offer Video. The crash that starts the
			// next pass is the fifth, and there it is offered again.
			Assert.DoesNotContain("button Video", string.Concat(Enumerable.Range(0, 4).Select(i => GameOver())));
			Play.StartRun(true);
			Play.Crash();
		}
		Assert.Contains("button Video", Play.Run("show"));
	}

	[Fact]
	public void TheAKeyAddsTenCoinsInTheRunOnly ()
	{
		Play.NewPlayer();
		// At the menu the key gives nothing. Only the press in the run below adds the 10 coins.
		Play.Run("key a");
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		Play.StartRun(true);
		Play.Crash();
		Play.Run("key a");
		Assert.Equal(10, PlayerPrefs.GetInt("coins"));
		Assert.Contains("text Coins: Coins: 10", Play.Run("wait 1.5", "show"));
	}
}
