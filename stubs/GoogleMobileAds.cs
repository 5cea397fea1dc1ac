// Stand-in for the Google Mobile Ads service, with no network and no real ads: an ad is loaded
// one second of game time after its request.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api;

public class AdRequest
{
    internal string extras = "";

    public class Builder
    {
        private readonly AdRequest request = new AdRequest();

        public Builder AddExtra(string key, string value)
        {
            request.extras += " " + key + "=" + value;
            return this;
        }

        public AdRequest Build()
        {
            return request;
        }
    }
}

public class Reward : EventArgs
{
}

public class InterstitialAd
{
    public static InterstitialAd Showing;
    private float? requestedAt;

    public event EventHandler<EventArgs> OnAdClosed;

    /// <summary>
    /// Unlike the real plugin, this stub ignores the ad unit id.
    /// </summary>
    public InterstitialAd(string adUnitId)
    {
    }

    public void LoadAd(AdRequest request)
    {
        requestedAt = Time.time;
        Console.WriteLine("[ad] interstitial requested" + request.extras);
    }

    public bool IsLoaded()
    {
        return Time.time >= requestedAt + 1;
    }

    public void Show()
    {
        requestedAt = null;
        Showing = this;
        Console.WriteLine("[ad] interstitial on screen");
    }

    public void Close()
    {
        Showing = null;
        OnAdClosed?.Invoke(this, EventArgs.Empty);
    }
}

public class RewardBasedVideoAd
{
    public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
    private float? requestedAt;

    public event EventHandler<Reward> OnAdRewarded;
    public event EventHandler<EventArgs> OnAdClosed;

    public void LoadAd(AdRequest request, string adUnitId)
    {
        requestedAt = adUnitId == "" ? null : Time.time;
    }

    public bool IsLoaded()
    {
        return Time.time >= requestedAt + 1;
    }

    /// <summary>
    /// Here the reward and close events fire at once, unlike the real ad, which raises them after
    /// the user watches and closes it.
    /// </summary>
    public void Show()
    {
        requestedAt = null;
        Console.WriteLine("[ad] reward video watched");
        OnAdRewarded?.Invoke(this, new Reward());
        OnAdClosed?.Invoke(this, EventArgs.Empty);
    }
}
