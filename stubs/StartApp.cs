// Stand-in for the StartApp SDK's Unity wrapper (namespace StartApp), which can't be had here. There is no
// ad network: each call says on standard output what the SDK would do.
using System;

namespace StartApp {

public static class StartAppWrapper {
	public enum BannerType { AUTOMATIC }
	public enum BannerPosition { BOTTOM }

	static bool loaded;

	public static void addBanner(BannerType type, BannerPosition position) {
		Console.WriteLine("StartApp: " + type + " banner at " + position);
	}

	public static void loadAd() {
		loaded = true;
		Console.WriteLine("StartApp: ad loaded");
	}

	/// <summary>
	/// Shows the loaded ad once; with none loaded, nothing is shown.
	/// </summary>
	public static void showAd() {
		Console.WriteLine(loaded ? "StartApp: ad shown" : "StartApp: no ad loaded");
		loaded = false;
	}
}

}
