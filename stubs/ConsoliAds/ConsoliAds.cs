// Plain stand-in for the ConsoliAds ad service and its GSS utilities: each call prints the ad or
// page it would show. A rewarded video raises onRewardedVideoAdCompletedEvent, as the service does
// once the video was watched.
using System;
using UnityEngine;

public class ConsoliAds
{
	public static readonly ConsoliAds Instance = new ConsoliAds();
	public static event Action onRewardedVideoAdCompletedEvent;

	public void ShowInterstitial(int sceneIndex)
	{
		Debug.Log("[ConsoliAds] interstitial, placement " + sceneIndex);
	}

	public void ShowRewardedVideo(int sceneIndex)
	{
		Debug.Log("[ConsoliAds] rewarded video, placement " + sceneIndex);
		if (onRewardedVideoAdCompletedEvent != null) onRewardedVideoAdCompletedEvent();
	}
}

public static class ConsoliGSSUtills
{
	public static void showBanner() { Debug.Log("[ConsoliGSSUtills] banner shown"); }

	public static void hideBanner() { Debug.Log("[ConsoliGSSUtills] banner hidden"); }

	public static void showExitAd() { Debug.Log("[ConsoliGSSUtills] exit ad"); }

	public static void logScreen(string screen) { Debug.Log("[ConsoliGSSUtills] screen logged: " + screen); }

	public static void showRewardedVideo() { ConsoliAds.Instance.ShowRewardedVideo(0); }

	public static void showAd(int sceneIndex) { ConsoliAds.Instance.ShowInterstitial(sceneIndex); }

	public static void sendFeedbackEmail() { Debug.Log("[ConsoliGSSUtills] feedback e-mail"); }

	public static void openRateApp() { Debug.Log("[ConsoliGSSUtills] rate app page"); }
}
