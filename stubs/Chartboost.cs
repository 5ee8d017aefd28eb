// Stand-in for the Chartboost SDK, an ad service (not the SDK): ads cache at once unless noFill is
// set, and showing one prints it. A rewarded video plays for videoLength seconds of game time:
// display at once, then complete (with its reward), dismiss and close.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public enum CBLocation { Default }

	public class Chartboost : MonoBehaviour
	{
		public static bool noFill; // set by the host: nothing caches
		public static int reward = 20;
		public static float videoLength = 3;
		public static event Action<CBLocation> didDisplayRewardedVideo, didDismissRewardedVideo, didCloseRewardedVideo;
		public static event Action<CBLocation, int> didCompleteRewardedVideo;
		static HashSet<string> cached = new HashSet<string>();

		public static void cacheInterstitial (CBLocation location) { Cache("interstitial"); }
		public static bool hasInterstitial (CBLocation location) { return cached.Contains("interstitial"); }
		public static void showInterstitial (CBLocation location) { Show("interstitial"); }
		public static void cacheMoreApps (CBLocation location) { Cache("more apps"); }
		public static bool hasMoreApps (CBLocation location) { return cached.Contains("more apps"); }
		public static void showMoreApps (CBLocation location) { Show("more apps"); }
		public static void cacheRewardedVideo (CBLocation location) { Cache("rewarded video"); }
		public static bool hasRewardedVideo (CBLocation location) { return cached.Contains("rewarded video"); }

		public static void showRewardedVideo (CBLocation location)
		{
			if (Show("rewarded video"))
			{
				Chartboost video = new GameObject("Chartboost").AddComponent<Chartboost>();
				video.StartCoroutine(video.Play(location));
			}
		}

		static void Cache (string ad)
		{
			if (!noFill)
				cached.Add(ad);
		}

		static bool Show (string ad)
		{
			bool shown = cached.Remove(ad);
			Debug.Log("Chartboost: " + (shown ? ad + " shown" : "no " + ad + " to show"));
			return shown;
		}

		void Awake ()
		{
			DontDestroyOnLoad(gameObject);
		}

		IEnumerator Play (CBLocation location)
		{
			if (didDisplayRewardedVideo != null) didDisplayRewardedVideo(location);
			yield return new WaitForSeconds(videoLength);
			if (didCompleteRewardedVideo != null) didCompleteRewardedVideo(location, reward);
			if (didDismissRewardedVideo != null) didDismissRewardedVideo(location);
			if (didCloseRewardedVideo != null) didCloseRewardedVideo(location);
			Destroy(gameObject);
		}
	}
}
