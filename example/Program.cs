// The start: plays the engine's and the player's part, one step a line from standard input.
using System;
using GoogleMobileAds.Api;
using UnityEngine;

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] step = line.Split(' ');
    switch (step[0])
    {
        case "consent":
            // Consent has to be set before start, because the manager requests its first
            // interstitial during Awake, ahead of the "started" line.
            PlayerPrefs.SetInt("PR#1zw#GDPR", int.Parse(step[1]));
            break;
        case "start":
            GameObject gameObject = new GameObject();
            gameObject.AddComponent<AdManager>();
            // AddComponent sends Awake at once, so a second manager is already flagged as
            // destroyed when this line checks it.
            Console.WriteLine(gameObject.destroyed ? "duplicate destroyed" : "started");
            break;
        case "wait":
            // Only this step moves game time forward. The live manager, if there is one, then gets
            // a single Update.
            Time.time += float.Parse(step[1]);
            AdManager.Instance?.gameObject.SendMessage("Update");
            break;
        case "interstitial":
            AdManager.Instance?.ShowInterstitial();
            break;
        case "reward":
            AdManager.Instance?.ShowRewardVideo();
            break;
        case "close":
            // Closing stands for the player dismissing the ad. It raises the closed event on the
            // ad that is on screen.
            InterstitialAd.Showing?.Close();
            break;
        default:
            Console.WriteLine("unknown step: " + line);
            break;
    }
}
