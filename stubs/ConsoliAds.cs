// Stand-in for the ConsoliAds ad mediation kit: it shows no real ad, it prints the ad with its
// placement. A rewarded video is reported as watched through at once.
using System;
using UnityEngine;

public class ConsoliAds
{
    public static ConsoliAds Instance { get; } = new ConsoliAds();

    public event Action onRewardedVideoCompleted;

    public void ShowInterstitial(int placement)
    {
        Engine.Print("ad: interstitial " + placement);
    }

    public void ShowRewardedVideo(int placement)
    {
        Engine.Print("ad: rewarded video " + placement);
        onRewardedVideoCompleted?.Invoke();
    }
}
