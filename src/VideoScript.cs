/*
 * Subscribes to the IronSource rewarded-video and interstitial events in Start and uses them to
 * pause and resume music around ads. Three handlers do work: an interstitial opening stops the
 * BGM, and an interstitial or rewarded video closing plays the game track again. The other
 * handlers are empty.
 */
using UnityEngine;

public class VideoScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        IronSourceEvents.onRewardedVideoAdOpenedEvent += RewardedVideoAdOpenedEvent;
        IronSourceEvents.onRewardedVideoAdClosedEvent += RewardedVideoAdClosedEvent;
        IronSourceEvents.onRewardedVideoAvailabilityChangedEvent += RewardedVideoAvailabilityChangedEvent;
        IronSourceEvents.onRewardedVideoAdStartedEvent += RewardedVideoAdStartedEvent;
        IronSourceEvents.onRewardedVideoAdEndedEvent += RewardedVideoAdEndedEvent;
        IronSourceEvents.onInterstitialAdReadyEvent += InterstitialAdReadyEvent;
        IronSourceEvents.onInterstitialAdShowSucceededEvent += InterstitialAdShowSucceededEvent;
        IronSourceEvents.onInterstitialAdClickedEvent += InterstitialAdClickedEvent;
        IronSourceEvents.onInterstitialAdOpenedEvent += InterstitialAdOpenedEvent;
        IronSourceEvents.onInterstitialAdClosedEvent += InterstitialAdClosedEvent;
        IronSourceEvents.onInterstitialAdRewardedEvent += InterstitialAdRewardedEvent;
    }

    void RewardedVideoAdOpenedEvent()
    {
    }

    void RewardedVideoAdClosedEvent()
    {
        // Plays the game track whichever scene is showing.
        Sound.PlayBGM("game", 1f);
    }

    void RewardedVideoAvailabilityChangedEvent(bool canShowAd)
    {
    }

    void RewardedVideoAdStartedEvent()
    {
    }

    void RewardedVideoAdEndedEvent()
    {
    }

    void InterstitialAdReadyEvent()
    {
    }

    void InterstitialAdShowSucceededEvent()
    {
    }

    void InterstitialAdClickedEvent()
    {
    }

    void InterstitialAdOpenedEvent()
    {
        // Only interstitials stop the music here; no rewarded-video handler does.
        Sound.StopBGM(0.5f);
    }

    void InterstitialAdClosedEvent()
    {
        Sound.PlayBGM("game", 1f);
    }

    void InterstitialAdRewardedEvent()
    {
    }
}
