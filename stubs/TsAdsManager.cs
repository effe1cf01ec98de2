// Plain stand-in for the ad service: it shows no ad; it prints a line and counts the requests.
public static class TsAdsManager
{
    public static int interstitialRequests;

    public static void ShowAdmobInterstitial()
    {
        interstitialRequests++;
        System.Console.WriteLine("ad: interstitial requested (none shown)");
    }
}
