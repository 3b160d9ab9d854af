/*
 * Draws the main menu with Unity's immediate-mode GUI, placing every element on an 800-by-480
 * design grid scaled to the current screen. Start loads the button textures from Resources and
 * fixes the button rectangles once from the screen size at that moment. Update picks the sound
 * button style from the two sound flags and raises the quit flag on Escape. OnGUI draws the menu
 * and, while the quit flag is set, pauses time and overlays a yes/no confirmation popup.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class Main_menu : MonoBehaviour {

	/// <summary>
	/// Start sets this true and isSoundOff false, and the sound button flips both together, so one
	/// of the two is true for Update to choose a style.
	/// </summary>
	public bool isSoundOn=true;
	public bool isSoundOff;
	public bool isQuit;
	
	public Texture2D menuBackground;
	public Texture2D btnPostions;
	public Texture2D popupbg;
	public Texture2D logo;
	public Texture2D quittext;
	public GUIStyle soundOFF;
	public GUIStyle soundOn;
	public GUIStyle sound;
	public GUIStyle play;
	public GUIStyle rate;
	public GUIStyle more;
	public GUIStyle yes;
	public GUIStyle no;
	
	public Rect playRect;
	public Rect rateRect;
	public Rect moreRect;
	public Rect soundRect;
	public Rect GroupRect;
	
	
	BannerView bannerView;
	void Start ()
	{
		
		audio.Play();
		isSoundOn=true;
		isSoundOff=false;
		isQuit=false;
		
		
		rate.normal.background = (Texture2D)Resources.Load("rate");
		rate.hover.background=(Texture2D)Resources.Load("rate_press");
		rate.active.background=(Texture2D)Resources.Load("rate_press");
		// Example on a 1600-pixel-wide screen: GetWidth(3) gives 3*100/800 = 0.375, then
		// 1600*0.375/100 = 6 pixels.
		rateRect=new Rect(GetWidth(3f),GetHeight(360f),GetWidth(233f),GetHeight(100f));
		
		
		more.normal.background=(Texture2D)Resources.Load("more");
		more.hover.background=(Texture2D)Resources.Load("more_press");
		more.active.background=(Texture2D)Resources.Load("more_press");
		moreRect=new Rect(GetWidth(572f),GetHeight(360f),GetWidth(227f),GetHeight(100f));
		
		
		//200,330
		
		play.normal.background=(Texture2D)Resources.Load("start_btn");
		play.hover.background=(Texture2D)Resources.Load("start_btn_press");
		play.active.background=(Texture2D)Resources.Load("start_btn_press");
		playRect=new Rect(GetWidth(200f),GetHeight(330f),GetWidth(400f),GetHeight(130f));
		
		
		soundOFF.normal.background=(Texture2D)Resources.Load("sound_off");
		soundOn.normal.background=(Texture2D)Resources.Load("sound_on");
		soundRect=new Rect(GetWidth(697f),GetHeight(20f),GetWidth(100f),GetHeight(70f));
		
		// The group spans the whole screen, so popup rectangles inside it keep plain screen
		// coordinates.
		GroupRect=new Rect(0, 0,Screen.width,Screen.height); 
		yes.normal.background=(Texture2D)Resources.Load("yes_btn");
		yes.active.background=(Texture2D)Resources.Load("yes_btn_press");
		yes.hover.background=(Texture2D)Resources.Load("yes_btn_press");
		
		no.normal.background=(Texture2D)Resources.Load("no_btn");
		no.active.background=(Texture2D)Resources.Load("no_btn_press");
		no.hover.background=(Texture2D)Resources.Load("no_btn_press");
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		if(isSoundOn)
		{
			sound=soundOn;
		}
		if(isSoundOff)
		{
			sound=soundOFF;
		}
		
		// This only sets the flag; the popup's No button is what clears it.
		if(Input.GetKey(KeyCode.Escape))
		{
			isQuit=true;
		}
		
	}
	
	
	
	public void OnGUI()
	{
		GUI.DrawTexture(new Rect(0,0,GetWidth(800f),GetHeight(600f)),menuBackground);
		GUI.DrawTexture(new Rect(GetWidth(0f),GetHeight(320f),GetWidth(800f),GetHeight(150f)),btnPostions);
		GUI.DrawTexture(new Rect(GetWidth(260f),GetHeight(210f),GetWidth(280f),GetHeight(130f)),logo);
		
		if (GUI.Button(rateRect,string.Empty,rate)) {
			Application.OpenURL ("market://details?id=com.telrarix.themonstertruck");
		}
		if (GUI.Button (playRect,string.Empty,play)) {
			print ("hi");
			Level_menu.isloading=true;
			audio.Stop ();
			Application.LoadLevel ("Levelmenu");
		}
		if (GUI.Button(moreRect,string.Empty,more)) {
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=telrarix");
		}
		if (GUI.Button (soundRect,string.Empty,sound)) {
			if(isSoundOn)
			{
				audio.Stop();
				isSoundOff=true;
				isSoundOn=false;
			}
			else if(isSoundOff)
			{
				isSoundOn=true;
				isSoundOff=false;
				audio.Play();
			}
			
		}
		// Time.timeScale is set to 0 on every frame the popup is drawn, and No restores it to 1.
		if(isQuit)
		{
			 Time.timeScale=0;
			GUI.BeginGroup(GroupRect);
			
			GUI.DrawTexture(new Rect(0,0,GetWidth(800f),GetHeight(480f)),menuBackground);
			GUI.DrawTexture(new Rect(GetWidth(235f),GetHeight(50f),GetWidth(330f),GetHeight(400f)),popupbg);
			GUI.DrawTexture(new Rect(GetWidth(320f),GetHeight(90f),GetWidth(130f),GetHeight(50f)),quittext);
			
			if(GUI.Button (new Rect(GetWidth(295f),GetHeight(195f),GetWidth(180f),GetHeight(80f)),string.Empty,yes))
			{
				Application.Quit ();
			}
			if(GUI.Button(new Rect(GetWidth(295f),GetHeight(280f),GetWidth(180f),GetHeight(80f)),string.Empty,no))
			{
				Time.timeScale=1;
				isQuit=false;
			}
			GUI.EndGroup();
		}
	}
	
	
	/// <summary>
	/// Truncating scale from a 480-unit design height; for example, 240 on a 1080-pixel screen
	/// gives 240*100/480 = 50, then 1080*50/100 = 540.
	/// </summary>
	int GetHeight(float value)
	{
		float temp = value*100/480;
		return (int)((Screen.height * temp) / 100);
	}
	
	int GetWidth(float value)
	{
		float temp = value*100/800;
		return (int)((Screen.width * temp) / 100);
	}
}
