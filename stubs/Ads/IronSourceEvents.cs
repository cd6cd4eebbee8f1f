// Stand-in for the ad network's event hub: the events a game registers its ad handlers with. The
// stand-in manager raises opened and closed around each ad it shows.
using System;

// Only opened and closed are raised; the game registers a handler for every event.
#pragma warning disable CS0067

public static class IronSourceEvents
{
    public static event Action onRewardedVideoAdOpenedEvent;
    public static event Action onRewardedVideoAdClosedEvent;
    public static event Action<bool> onRewardedVideoAvailabilityChangedEvent;
    public static event Action onRewardedVideoAdStartedEvent;
    public static event Action onRewardedVideoAdEndedEvent;
    public static event Action onInterstitialAdReadyEvent;
    public static event Action onInterstitialAdShowSucceededEvent;
    public static event Action onInterstitialAdClickedEvent;
    public static event Action onInterstitialAdOpenedEvent;
    public static event Action onInterstitialAdClosedEvent;
    public static event Action onInterstitialAdRewardedEvent;

    internal static void InterstitialOpened()
    {
        onInterstitialAdOpenedEvent?.Invoke();
    }

    internal static void InterstitialClosed()
    {
        onInterstitialAdClosedEvent?.Invoke();
    }

    internal static void RewardedVideoOpened()
    {
        onRewardedVideoAdOpenedEvent?.Invoke();
    }

    internal static void RewardedVideoClosed()
    {
        onRewardedVideoAdClosedEvent?.Invoke();
    }
}
