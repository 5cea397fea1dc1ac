/*
 * Runs the example in a child process for each case, feeds it steps and compares its whole
 * standard output. Because each case gets a new process, the static engine and ad state starts
 * fresh every time. Lines that begin with "[ad]" come from the ad stub; the others come from the
 * example or the manager.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Xunit;

public class AdManagerTests
{
    /// <summary>
    /// This is the request line when the stored consent is not 1. With consent 1, the npa extra is
    /// absent.
    /// </summary>
    private const string Requested = "[ad] interstitial requested npa=1";
    private const string Shown = "Interstitial Loaded and Showed";

    // Runs the example as its own process, so that each run has a fresh engine and ad service.
    private static string[] Run(params string[] steps)
    {
        ProcessStartInfo info = new ProcessStartInfo("dotnet", [typeof(AdManager).Assembly.Location]) { RedirectStandardInput = true, RedirectStandardOutput = true };
        using Process process = Process.Start(info);
        process.StandardInput.Write(string.Join("\n", steps));
        process.StandardInput.Close();
        // Dropping empty entries removes the blank entry left after the final newline.
        return process.StandardOutput.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void SecondAdManagerIsDestroyedBeforeRequestingAds()
    {
        Assert.Equal([Requested, "started", "duplicate destroyed"], Run("start", "start"));
    }

    [Fact]
    public void InterstitialIsPersonalisedOnlyWithConsentOne()
    {
        Assert.Equal(3, Run("consent 1", "start", "wait 1", "interstitial", "close").Count(line => line == "[ad] interstitial requested"));
        Assert.Equal(Requested, Run("start")[0]);
        Assert.Equal(Requested, Run("consent 2", "start")[0]);
    }

    [Fact]
    public void InterstitialShowsOncePer50SecondsAndClosesOnce()
    {
        // Game time is 0, 1, 11, 50 and 52 at the interstitial steps. The ad reaches the screen
        // only at 1 and 52, yet each later step still logs Shown and a new request.
        Assert.Equal([Requested, "started", "not Loaded yet", "[ad] interstitial on screen", Shown, Requested, Shown, Requested, Shown, Requested,
            "[ad] interstitial on screen", Shown, Requested, Requested, "interstitial is closed"],
            Run("start", "interstitial", "wait 1", "interstitial", "wait 10", "interstitial", "wait 39", "interstitial", "wait 2", "interstitial", "close"));
    }

    [Fact]
    public void RewardVideoRewardsThePlayerOnceWatched()
    {
        Assert.Equal([Requested, "started", "[ad] reward video watched", "player is rewarded", "[ad] reward video watched"],
            Run("start", "reward", "wait 1", "reward", "wait 1", "reward"));
    }
}
