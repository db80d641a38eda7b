// Stand-in for the ad service's script: an interstitial request is printed and no ad is shown.
using System;

public static class ReklamScript
{
    public static void InsterstitialGoster() => Console.WriteLine("Ad: interstitial asked for (stand-in, none shown)");
}
