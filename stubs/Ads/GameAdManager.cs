// Stand-in for the ad network's manager: no ad is fetched or shown. An interstitial prints
// "(interstitial)"; a rewarded video prints "(rewarded video)" and is ready again 30 s of game time
// after the last one. A full-screen ad pauses the app while it shows, as on a phone.
using System;
using UnityEngine;

public class GameAdManager : MonoBehaviour
{
    public static int InstCounter = 3;
    public static bool WatchVideo = false;

    const double VideoInterval = 30;
    static double lastVideo = double.NegativeInfinity;

    public bool IsVideoReady()
    {
        return Engine.now - lastVideo >= VideoInterval;
    }

    public void ShowInterstitial()
    {
        IronSourceEvents.InterstitialOpened();
        FullScreen("(interstitial)");
        IronSourceEvents.InterstitialClosed();
    }

    public void ShowVideo(Action onSuccess, Action onFailure)
    {
        if (!IsVideoReady())
        {
            onFailure();
            return;
        }
        lastVideo = Engine.now;
        IronSourceEvents.RewardedVideoOpened();
        FullScreen("(rewarded video)");
        IronSourceEvents.RewardedVideoClosed();
        onSuccess();
    }

    static void FullScreen(string ad)
    {
        Engine.Pause(true);
        Engine.Print(ad);
        Engine.Pause(false);
    }
}
