using GoogleMobileAds.Api;
using System;
using UnityEngine;

public class AdManager : MonoBehaviour
{
    /// <summary>
    /// Starts at -50 so the 50-second throttle lets the first interstitial through as soon as
    /// Time.time passes 0.
    /// </summary>
    private float LastShowIntTime = -50;
    public bool InterstitialLoaded;
    public bool IntersititialClosed;
    //Google Admob
    private const string InterstitialAdId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
    private const string RewardVideoAdId = "YOUR_ADMOB_REWARD_VIDEO_AD_UNIT_ID";

    private InterstitialAd interstitialAd;
    private RewardBasedVideoAd rewardBasedVideo;
    private AdRequest request;
    private AdRequest rewardRequest;

    //return the instance that we are in this session
    public static AdManager Instance { get; set; }

    void Awake()
    {
        //if instance is not set
        if (Instance == null)
        {
            //set Instance to the current object that we are in and make it nondestructable with scene changes
            Instance = this;
        }
        else
        {
            //if it was already assigned, so destroy the new one
            Destroy(gameObject);
            // Return so a duplicate never loads ads or subscribes handlers before it is destroyed.
            return;
        }
        //make the GameObject not Destructable
        DontDestroyOnLoad(gameObject);


        //Interstitial
        interstitialAd = new InterstitialAd(InterstitialAdId);

        // A stored value of 1 allows personalised ads; any other value, including the default 0
        // for a missing key, adds npa=1 for non-personalised ads.
        if (PlayerPrefs.GetInt("PR#1zw#GDPR") == 1)
        {
            request = new AdRequest.Builder().Build();
        }
        else
        {
            request = new AdRequest.Builder().AddExtra("npa", "1").Build();
        }


        interstitialAd.LoadAd(request);



        //RewardBasedVideo
        rewardBasedVideo = RewardBasedVideoAd.Instance;

        rewardRequest = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(rewardRequest, RewardVideoAdId);

        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;

    }
    public bool Givehim;
    void Update()
    {

        if (Givehim == true)
        {
            print("player is rewarded");
        }
    }
    //function to give reward to player
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        Givehim = true;
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        rewardBasedVideo.LoadAd(rewardRequest, RewardVideoAdId);
    }

    //function to show the support video
    public void ShowRewardVideo()
    {
        //if there is ready video to show
        if (rewardBasedVideo.IsLoaded())
        {
            //showing video
            rewardBasedVideo.Show();
        }
    }

    //function to show the interstitial 
    public void ShowInterstitial()
    {
        //if interstitial were ready it will show
        if (interstitialAd.IsLoaded())
        {
            InterstitialLoaded = true;
			// Shows at most once per 50 seconds of game time, e.g. shown at 12s, next show only
			// after 62s.
			if (Time.time > LastShowIntTime + 50)
			{
				interstitialAd.Show();
				LastShowIntTime = Time.time;
			}
            
            print("Interstitial Loaded and Showed");


            if (PlayerPrefs.GetInt("PR#1zw#GDPR") == 1)
            {
                request = new AdRequest.Builder().Build();
            }
            else
            {
                request = new AdRequest.Builder().AddExtra("npa", "1").Build();
            }
            interstitialAd.LoadAd(request);
        }
        else
        {
            print("not Loaded yet");
        }



        // Removing before adding keeps exactly one close handler, however often this method is
        // called.
        interstitialAd.OnAdClosed -= Interstitial_onAdClosed;
        interstitialAd.OnAdClosed += Interstitial_onAdClosed;

    }
    private void Interstitial_onAdClosed(object sender, EventArgs e)
    {

        interstitialAd.LoadAd(request);
        print("interstitial is closed");

        InterstitialLoaded = false;
        IntersititialClosed = true;

    }


}
