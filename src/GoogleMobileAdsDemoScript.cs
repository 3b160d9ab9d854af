/*
 * Creates a Google Mobile Ads smart banner anchored to the bottom of the screen when the object
 * starts. It wires the banner's lifecycle events to handlers that only print messages, then
 * requests an ad and shows the banner. The banner is destroyed when the object is destroyed.
 */
using GoogleMobileAds.Api;
using UnityEngine;


public class GoogleMobileAdsDemoScript : MonoBehaviour {

    BannerView bannerView;

    void Start() {

        // Use this for banner Ad
        string bannerAdID = "ca-app-pub-0000000000000000/0000000000";

        bannerView = new BannerView(bannerAdID, AdSize.SmartBanner, AdPosition.Bottom);
        // Handlers are attached before RequestBanner so that the load success or failure raised by
        // LoadAd reaches them.
        bannerView.AdLoaded += HandleAdLoaded;
        bannerView.AdFailedToLoad += HandleAdFailedToLoad;
        bannerView.AdOpened += HandleAdOpened;
        bannerView.AdClosing += HandleAdClosing;
        bannerView.AdClosed += HandleAdClosed;
        bannerView.AdLeftApplication += HandleAdLeftApplication;
        RequestBanner();
        ShowBanner();
       
    }

    void RequestBanner() {
        // The request is built with test devices added, so the simulator and the listed device
        // receive test ads.
        AdRequest request = new AdRequest.Builder()
            .AddTestDevice(AdRequest.TestDeviceSimulator)
            .AddTestDevice("FB2FF1C4F789C7811BE2B9F05FAE1148")
            .Build();

        bannerView.LoadAd(request);

    }

    void OnDestroy()
    {
        // Releases the native banner. Start must have run first, since bannerView is only assigned
        // there.
        bannerView.Destroy();
    }

    void ShowBanner()
    {
        bannerView.Show();
    }

    void HideBanner()
    {
        bannerView.Hide();
    }

    public void HandleAdLoaded()
    {
        MonoBehaviour.print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(string message)
    {
        MonoBehaviour.print("HandleFailedToReceiveAd event received with message: " + message);
    }
    public void HandleAdOpened()
    {
        MonoBehaviour.print("HandleAdOpened event received");
    }

    void HandleAdClosing()
    {
        MonoBehaviour.print("HandleAdClosing event received");
    }
    public void HandleAdClosed()
    {
        MonoBehaviour.print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication()
    {
        MonoBehaviour.print("HandleAdLeftApplication event received");
    }

}
