using UnityEngine;

/// <summary>
/// Ad callbacks. Music stops when an interstitial opens and restarts when an interstitial or
/// rewarded video closes. Other events do nothing.
/// </summary>
public class VideoScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    void RewardedVideoAdOpenedEvent()
    {
    }

    void RewardedVideoAdClosedEvent()
    {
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
