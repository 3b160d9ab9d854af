using UnityEngine;
using StartApp;

public class ShowAd : MonoBehaviour {

	private AndroidJavaClass pluginClass;
	private AndroidJavaObject jObject;

	public static AndroidJavaObject lbController;

	public static readonly int TYPE_DISPLAY;
	public static readonly int TYPE_AUDIO=1;

	// Use this for initialization
	void Start()
	{
		// First, specify the banner type and the banner position.
		// Once added, a StartApp banner will show automatically.
		StartAppWrapper.addBanner(
			StartAppWrapper.BannerType.AUTOMATIC,
			StartAppWrapper.BannerPosition.BOTTOM
			);
		
		// Preloads an ad so the Share button's showAd call has one ready.
		StartAppWrapper.loadAd();
	}

	// GUI with a share button that also shows an ad
	void OnGUI() {
		// GUI.Button returns true once per click although OnGUI runs several times a frame; the
		// rect is 200 by 200 pixels at x 10, y 70.
		if (GUI.Button(new Rect(10, 70, 200, 200), "Share")) {
			pluginClass = new AndroidJavaClass("com.myplugin.test.ShareClass"); 
			// Java methods are called by name, so a renamed plugin method fails only at runtime.
			jObject= pluginClass.CallStatic<AndroidJavaObject>("instance");
			jObject.Call("ShareOnClick","The Akhri Commando: \n https://play.google.com/store/apps/details?id=com.example.lastcommando.free");
			jObject.Dispose();
			pluginClass.Dispose();
			StartAppWrapper.showAd ();
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
	public static  void InitializeAdmob()
	{
		AndroidJavaClass pluginClass = new AndroidJavaClass("com.test.mytest.ShareClass"); 
		AndroidJavaObject jObject= pluginClass.CallStatic<AndroidJavaObject>("instance");
		jObject.Call("initializeAdMob", "YOUR_ADMOB_PUBLISHER_ID");
		jObject.Call("showAdMob");
	}
	public static  void DisplayAdmob()
	{
	}
}
