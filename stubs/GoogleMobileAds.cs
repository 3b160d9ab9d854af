// Stand-in for the Google Mobile Ads Unity plugin (namespace GoogleMobileAds.Api), which can't be had here.
// There is no ad network: the banner is blank, each call says on standard output what it does, and the
// events that the network would raise come from Raise, which the start's ad command calls.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api {

public enum AdSize { SmartBanner }

public enum AdPosition { Bottom }

public class AdRequest {
	public const string TestDeviceSimulator = "SIMULATOR";

	public List<string> testDevices = new List<string>();

	public class Builder {
		AdRequest request = new AdRequest();

		public Builder AddTestDevice(string deviceId) {
			request.testDevices.Add(deviceId);
			return this;
		}

		public AdRequest Build() { return request; }
	}
}

public class BannerView {
	/// <summary>
	/// The banner made last, which the start's ad command reaches.
	/// </summary>
	public static BannerView last;

	public event Action AdLoaded;
	public event Action<string> AdFailedToLoad;
	public event Action AdOpened;
	public event Action AdClosing;
	public event Action AdClosed;
	public event Action AdLeftApplication;

	public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
		Console.WriteLine("AdMob: " + adSize + " banner for " + adUnitId + " at " + position);
		last = this;
	}

	public void LoadAd(AdRequest request) {
		Console.WriteLine("AdMob: test request loaded for " + string.Join(", ", request.testDevices));
		Raise("AdLoaded", null);
	}

	public void Show() { Console.WriteLine("AdMob: banner shown"); }
	public void Hide() { Console.WriteLine("AdMob: banner hidden"); }
	public void Destroy() { Console.WriteLine("AdMob: banner destroyed"); }

	/// <summary>
	/// Raises the named event as the ad network would; message goes to AdFailedToLoad.
	/// </summary>
	public void Raise(string adEvent, string message) {
		if (adEvent == "AdLoaded") AdLoaded?.Invoke();
		else if (adEvent == "AdFailedToLoad") AdFailedToLoad?.Invoke(message);
		else if (adEvent == "AdOpened") AdOpened?.Invoke();
		else if (adEvent == "AdClosing") AdClosing?.Invoke();
		else if (adEvent == "AdClosed") AdClosed?.Invoke();
		else if (adEvent == "AdLeftApplication") AdLeftApplication?.Invoke();
		else throw new ArgumentException("no ad event " + adEvent);
	}
}

}
