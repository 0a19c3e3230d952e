/*
 * Stand-in for the ad services (outside code, not rebuilt): nothing is shown. The interstitial says
 * so on the console; a shown rewarded video completes at once and raises its reward. The setting
 * ADS_OFFLINE=1 makes the video never load, as without a connection.
 */
using System;

public static class MyAdvertisement
{
    public static int shown;

    /// <summary>The full-screen interstitial.</summary>
    public static void ShowFullNormal()
    {
        shown++;
        Console.WriteLine("[ads] interstitial: nothing shown");
    }
}

/// <summary>The rewarded video.</summary>
public class RewardBasedVideoAd
{
    public event EventHandler OnAdRewarded;

    public bool IsLoaded() { return Environment.GetEnvironmentVariable("ADS_OFFLINE") != "1"; }

    public void Show()
    {
        Console.WriteLine("[ads] rewarded video: nothing shown, completed");
        OnAdRewarded?.Invoke(this, EventArgs.Empty);
    }
}
