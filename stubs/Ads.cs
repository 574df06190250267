// Stands in for the ad and store-link plug-in: each call prints what the service was asked, and does
// nothing else. No ad is shown and no store page is opened.
using UnityEngine;

public static class AdCalling
{
    public static void showAd(AdsMainManagerController.AdType type) { Debug.Log("[ads] show " + type + " ad"); }
}

public class AdsMainManagerController
{
    public enum AdType { EXIT, SELECTION }
    public static AdsMainManagerController instance = new AdsMainManagerController();
    public void Load_Banner_Ad() { Debug.Log("[ads] load banner"); }
}

public class AdCallingHelper
{
    public static AdCallingHelper AdCallingHelper_ins = new AdCallingHelper();
    public void HideBigBanner() { Debug.Log("[ads] hide big banner"); }
}

public class AdsManagerMainMenu
{
    public static AdsManagerMainMenu instance = new AdsManagerMainMenu();
    public void request_smart_banner() { Debug.Log("[ads] request smart banner"); }
}

public static class AGameUtils
{
    public static void moreAppsLink() { Debug.Log("[store] open more-apps page"); }
    public static void rateUsLink() { Debug.Log("[store] open rate-us page"); }
}
