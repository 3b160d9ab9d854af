/*
 * Draws a two-page level-select menu with Unity's immediate-mode GUI, scaling every position from
 * an 800 by 480 layout to the current screen. Start loads button textures, marks level 1 as open
 * in PlayerPrefs and computes all rectangles once. OnGUI then draws page one (levels 1–3) or page
 * two (levels 4–6) depending on the isfirstgui and isSecondgui pair, which the arrow buttons flip.
 * Each tile is drawn by creatlevelitem, which reads per-level PlayerPrefs records and, for an open
 * level, loads the scene "level" plus its number on click while a full-screen loading image is
 * shown.
 */
using UnityEngine;

public class Level_menu : MonoBehaviour 
{
    
    public Texture2D level_bg;
    public Texture2D logo;
    public GUIStyle backBtn;

    public Texture2D level1txt;
    public Texture2D level2txt;
    public Texture2D level3txt;
    public Texture2D level4txt;
    public Texture2D level5txt;
    public Texture2D level6txt;   
    public GUIStyle level1;
    public GUIStyle nextLevelbtn;
    public GUIStyle previousLevelbtn;
    public GUIStyle showmission;
    public GUIStyle locklevel;
    
    
    public Rect nextlevelbtnRect;
    public Rect prelevelbtnRect;
    public Rect backbtnRect;
    
    public Rect level1Rect;
    public Rect level2Rect;
    public Rect level3Rect;
    public Rect level4Rect;
    public Rect level5Rect;
    public Rect level6Rect;
    
    public Rect level1txtRect;
    public Rect level2txtRect;
    public Rect level3txtRect;
    public Rect level4txtRect;
    public Rect level5txtRect;
    public Rect level6txtRect;

    public Rect time1Rect;
	public Rect time2Rect;
	public Rect time3Rect;
	public Rect time4Rect;
	public Rect time5Rect;
	public Rect time6Rect;


    /// <summary>
    /// OnGUI draws a page only when these two disagree. If both are true or both are false, no page
    /// is drawn, so the arrow handlers always set them as a pair.
    /// </summary>
    public bool isfirstgui = true;
    public bool isSecondgui = false;
    /// <summary>
    /// This is a scratch value that every creatlevelitem call overwrites, so it holds the state of
    /// whichever tile was drawn last.
    /// </summary>
    public bool isLocked =false;
    
    public Texture2D loading;
    /// <summary>
    /// The field is static, so it outlives this component across the scene load. Start clears it,
    /// and while it is true OnGUI draws the loading image over the menu.
    /// </summary>
    public static bool isloading = false;

    public Rect score1Rect;
	public Rect score2Rect;
	public Rect score3Rect;
	public Rect score4Rect;
	public Rect score5Rect;
	public Rect score6Rect;

    public Rect MissionRect1;
    public Rect MissionRect2;
    public Rect MissionRect3;
    public Rect MissionRect4;
    public Rect MissionRect5;
    public Rect MissionRect6;

    void Start()
    {
        // The menu audio starts here and is stopped before every LoadLevel call in this class.
        audio.Play();
        
        // Level 1's key is forced to 1 on every visit, so its tile is always clickable. The other
        // levels read PlayerPrefs' default of 0 until their keys are set elsewhere.
        PlayerPrefs.SetInt("LockedLevel1",1);
        PlayerPrefs.Save();

        
        // One style serves the mission, time and coin labels alike.
        showmission.normal.textColor = Color.white;
        showmission.fontSize =37;
        showmission.font = Resources.Load("arial") as Font;
        showmission.fontStyle = FontStyle.Bold;
        isfirstgui = true;
        isSecondgui = false;
        isLocked = false;
        isloading = false;
        
        
        backBtn.normal.background = (Texture2D)Resources.Load("back_btn");
        backBtn.hover.background = (Texture2D)Resources.Load("back_btn_press");
        backBtn.active.background = (Texture2D)Resources.Load("back_btn_press");
        // Every rectangle is computed once here from the screen size at Start, in 800 by 480
        // reference units, and OnGUI reuses them for each event.
        backbtnRect = new Rect(GetWidth(5), GetHeight(28), GetWidth(100), GetHeight(70));
        
        nextLevelbtn.normal.background = (Texture2D)Resources.Load("arrow");
        nextLevelbtn.hover.background = (Texture2D)Resources.Load("arrow_press");
        nextLevelbtn.active.background = (Texture2D)Resources.Load("arrow_press");
        nextlevelbtnRect = new Rect(GetWidth(705), GetHeight(240), GetWidth(90), GetHeight(150));
        
        previousLevelbtn.normal.background = (Texture2D)Resources.Load("arrow2");
        previousLevelbtn.hover.background = (Texture2D)Resources.Load("arrow_press2");
        previousLevelbtn.active.background = (Texture2D)Resources.Load("arrow_press2");
        prelevelbtnRect = new Rect(GetWidth(10), GetHeight(240), GetWidth(90), GetHeight(150));
        
        level1.normal.background = (Texture2D)Resources.Load("lev_bg");
        level1.hover.background = (Texture2D)Resources.Load("lev_bg_press");
        level1.active.background = (Texture2D)Resources.Load("lev_bg_press");
        
        locklevel.normal.background = (Texture2D)Resources.Load("lev_bg_locked");
        locklevel.hover.background = (Texture2D)Resources.Load("lev_bg_locked");
        locklevel.active.background = (Texture2D)Resources.Load("lev_bg_locked");
        
        // Page one's tiles sit at x 20, 250 and 480, 230 units apart. Page two's tiles at 100, 330
        // and 560 keep the same spacing, shifted right by 80.
        level1Rect = new Rect(GetWidth(20), GetHeight(140), GetWidth(220), GetHeight(300));
        level2Rect = new Rect(GetWidth(250), GetHeight(140), GetWidth(220), GetHeight(300));
        level3Rect = new Rect(GetWidth(480), GetHeight(140), GetWidth(220), GetHeight(300));
        
        level4Rect = new Rect(GetWidth(100), GetHeight(140), GetWidth(220), GetHeight(300));
        level5Rect = new Rect(GetWidth(330), GetHeight(140), GetWidth(220), GetHeight(300));
        level6Rect = new Rect(GetWidth(560), GetHeight(140), GetWidth(220), GetHeight(300));
        
        // Each title sits 35 units right of its tile's left edge (20 + 35 = 55) and 10 units below
        // its top.
        level1txtRect = new Rect(GetWidth(55), GetHeight(150), GetWidth(150), GetHeight(40));
        level2txtRect = new Rect(GetWidth(285), GetHeight(150), GetWidth(150), GetHeight(40));
        level3txtRect = new Rect(GetWidth(515), GetHeight(150), GetWidth(150), GetHeight(40));
        
        level4txtRect = new Rect(GetWidth(133), GetHeight(150), GetWidth(150), GetHeight(40));
        level5txtRect = new Rect(GetWidth(363), GetHeight(150), GetWidth(150), GetHeight(40));
        level6txtRect = new Rect(GetWidth(593), GetHeight(150), GetWidth(150), GetHeight(40));
        
        
        MissionRect1 = new Rect(GetWidth(78), GetHeight(313), GetWidth(160), GetHeight(40));
        MissionRect2 = new Rect(GetWidth(308), GetHeight(313), GetWidth(160), GetHeight(40));
        MissionRect3 = new Rect(GetWidth(538), GetHeight(313), GetWidth(160), GetHeight(40));
        
        MissionRect4 = new Rect(GetWidth(160), GetHeight(313), GetWidth(160), GetHeight(40));
        MissionRect5 = new Rect(GetWidth(390), GetHeight(313), GetWidth(160), GetHeight(40));
        MissionRect6 = new Rect(GetWidth(618), GetHeight(313), GetWidth(160), GetHeight(40));
       
       
        // Time and coin labels share the row at y 395. For level 1, whose tile spans x 20 to 240,
        // the coins sit at x 60 and the time at x 165.
        time1Rect = new Rect(GetWidth(165), GetHeight(395), GetWidth(50), GetHeight(50));
		time2Rect = new Rect(GetWidth(395), GetHeight(395), GetWidth(50), GetHeight(50));
		time3Rect = new Rect(GetWidth(625), GetHeight(395), GetWidth(50), GetHeight(50));
		time4Rect = new Rect(GetWidth(258), GetHeight(395), GetWidth(50), GetHeight(50));
		time5Rect = new Rect(GetWidth(475), GetHeight(395), GetWidth(50), GetHeight(50));
		time6Rect = new Rect(GetWidth(693), GetHeight(395), GetWidth(50), GetHeight(50));
		
        score1Rect = new Rect(GetWidth(60), GetHeight(395), GetWidth(50), GetHeight(50));
		score2Rect = new Rect(GetWidth(290), GetHeight(395), GetWidth(50), GetHeight(50));
		score3Rect = new Rect(GetWidth(520), GetHeight(395), GetWidth(50), GetHeight(50));
		score4Rect = new Rect(GetWidth(140), GetHeight(395), GetWidth(50), GetHeight(50));
		score5Rect = new Rect(GetWidth(370), GetHeight(395), GetWidth(50), GetHeight(50));
		score6Rect = new Rect(GetWidth(598), GetHeight(395), GetWidth(50), GetHeight(50));


    }

    void Update()
    {
        // GetKey is true on every frame the key is held, so the flag is set repeatedly. It is
        // never cleared in this class.
        if(Input.GetKey("escape"))
        {
          touchscreen.isQuit  = true;
        }
    }
    
    public void OnGUI()
    {
        // The loading image is drawn last, so it covers whichever page was drawn in the same
        // event.
        if(isfirstgui==true && isSecondgui==false)
        {
            firstgui();
        }
        
        if(isSecondgui==true && isfirstgui==false)
        {
            secondgui();
        }
        
        if(isloading==true)
        {
			GUI.DrawTexture(new Rect(GetWidth(0), GetHeight(0), GetWidth(800), GetHeight(480)),loading);
        }
    }
    
    /// <summary>
    /// Converts a y or height in 480-unit reference space to pixels. The value becomes a percentage
    /// of 480, then that percentage of Screen.height, truncated to int. On a 720-pixel screen,
    /// GetHeight(240) gives 50 percent and returns 360.
    /// </summary>
    int GetHeight(float value)
    {
        float hNow = (value * 100) / 480;
        return (int)((Screen.height * hNow) / 100);
    }
    
    /// <summary>
    /// This works like GetHeight but against 800 units and Screen.width. On a 1280-pixel screen,
    /// GetWidth(705) gives 88.125 percent and returns 1128.
    /// </summary>
    int GetWidth(float value)
    {
        float hNow = (value * 100) / 800;
        return (int)((Screen.width * hNow) / 100);
    }
    
    
    /// <summary>
    /// Page one draws the background, logo, back button, tiles for levels 1 to 3 and the next
    /// arrow.
    /// </summary>
    public void firstgui()
    { 
        GUI.DrawTexture(new Rect(0, 0, GetWidth(800), GetHeight(480)),level_bg);
        GUI.DrawTexture(new Rect(GetWidth(260), GetHeight(5), GetWidth(280), GetHeight(110)),logo);
        if (GUI.Button(backbtnRect, string.Empty, backBtn))
        {
            audio.Stop();
			Application.LoadLevel("Main_menu"); 
        
		}
        
        creatlevelitem(1,level1Rect,level1,level1txtRect,level1txt);
        creatlevelitem(2,level2Rect,level1,level2txtRect,level2txt);
        creatlevelitem(3,level3Rect,level1,level3txtRect,level3txt);
        if (GUI.Button(nextlevelbtnRect, string.Empty, nextLevelbtn))
        {
            // OnGUI checks for page two after it calls this method, so after the swap the same
            // OnGUI call goes on to draw page two.
            isfirstgui = false;
            isSecondgui = true;
        }
        
    }
    
     /// <summary>
     /// This mirrors firstgui for levels 4 to 6. After the previous arrow is clicked, page one
     /// reappears on the next OnGUI call, because its check in OnGUI has already run.
     /// </summary>
     public void secondgui()
    {   
        GUI.DrawTexture(new Rect(0, 0, GetWidth(800), GetHeight(480)),level_bg);
        GUI.DrawTexture(new Rect(GetWidth(260), GetHeight(5), GetWidth(280), GetHeight(110)),logo);
        if (GUI.Button(backbtnRect, string.Empty, backBtn))
        {
			audio.Stop();
            Application.LoadLevel("Main_menu"); 
		}
        
        
        // Every tile uses the level1 style for its open look, whatever its level number.
        creatlevelitem(4,level4Rect,level1,level4txtRect,level4txt);
        creatlevelitem(5,level5Rect,level1,level5txtRect,level5txt);
        creatlevelitem(6,level6Rect,level1,level6txtRect,level6txt);
        if (GUI.Button(prelevelbtnRect, string.Empty, previousLevelbtn))
        {
            isfirstgui = true;
            isSecondgui = false;
        }
    }
    
    
    /// <summary>
    /// Draws one tile. The stored LockedLevel value for levelno decides its form. A value of 1
    /// gives a clickable tile with mission, time and coin labels. Any other value, including an
    /// absent key read as 0, gives the locklevel style, whose click result is ignored, and no
    /// mission label.
    /// </summary>
    public void creatlevelitem(int levelno,Rect levelRect,GUIStyle leveltxture,Rect leveltextRect,Texture2D leveltext)
    {
        if(PlayerPrefs.GetInt("LockedLevel" + levelno) == 1)
        {
            isLocked = true;
        }
        else
        {
           isLocked = false; 
        }
        
        
        if(isLocked)
        {
            if (GUI.Button(levelRect, string.Empty, leveltxture))
            {
				// On click, the code starts the activity indicator, sets the overlay flag and
				// requests the scene named "level" plus the number, so level 3 loads "level3". It
				// then resets the fuel value and the coin count for the new run and stops the
				// music.
				Handheld.StartActivityIndicator();
                isloading = true;
                Application.LoadLevel("level"+levelno);
                FuelTank._currentFuel = 0.02F;
                coincollect.i = 0;
				audio.Stop();
            }
                 

			GUI.DrawTexture(leveltextRect, leveltext);

			// Record keys start with the level number, such as "3Mission", "3time" and "3Coins".
			// Absent keys read as 0, so an unplayed level shows "Mission 0", "0s" and "0".
			int missionno = PlayerPrefs.GetInt(levelno + "Mission");
            int timeno = PlayerPrefs.GetInt(levelno + "time");
            int coinno = PlayerPrefs.GetInt(levelno + "Coins");

                  // The six branches differ only in the rectangles they use. A levelno from 1 to 6
                  // matches exactly one of them, and any other number draws no labels.
                  if (levelno == 1)
               	 {
                 GUI.Label(MissionRect1 ,"Mission " + missionno, showmission);
                	GUI.Label (time1Rect , timeno + "s", showmission);
                    GUI.Label(score1Rect , string.Empty + coinno, showmission);
				 }
                 if (levelno == 2)
				 {
                     GUI.Label (MissionRect2 ,  "Mission " + missionno,showmission);
                	GUI.Label (time2Rect , timeno + "s", showmission);
                    GUI.Label(score2Rect , string.Empty + coinno, showmission);
                 }
                 if (levelno == 3)
				 {
                     GUI.Label (MissionRect3 ,  "Mission " + missionno,showmission);
                     GUI.Label (time3Rect , timeno + "s", showmission);
                     GUI.Label(score3Rect , string.Empty + coinno, showmission);
                 }
                if(levelno == 4)
				{
                     GUI.Label (MissionRect4 ,  "Mission " + missionno,showmission);
                     GUI.Label (time4Rect , timeno + "s", showmission);
                     GUI.Label(score4Rect , string.Empty + coinno, showmission);
                }
                 if (levelno == 5)
				{
                     GUI.Label (MissionRect5 ,  "Mission " + missionno,showmission);
                     GUI.Label (time5Rect , timeno + "s", showmission);
                	GUI.Label(score5Rect , string.Empty + coinno, showmission);
                }
                if (levelno == 6)
				{ 
                     GUI.Label (MissionRect6 ,  "Mission " + missionno,showmission);
                     GUI.Label (time6Rect , timeno + "s", showmission);
                	 GUI.Label(score6Rect , string.Empty + coinno, showmission);
                }
               
        }
        
        // This is a separate check rather than an else. The branch above never changes isLocked,
        // so only one of the two branches runs per call.
        if(!isLocked)
        {
            GUI.Button(levelRect, string.Empty, locklevel);
			GUI.DrawTexture(leveltextRect, leveltext);

             // A tile in this branch still shows its stored time and coins.
             int missionno = PlayerPrefs.GetInt(levelno + "Mission");
            int timeno = PlayerPrefs.GetInt(levelno + "time");
            int coinno = PlayerPrefs.GetInt(levelno + "Coins");

                  if (levelno == 1)
				{
                      GUI.Label (time1Rect , timeno + "s", showmission);
                     GUI.Label(score1Rect , string.Empty + coinno, showmission);
					}
                 if (levelno == 2)
				{
                     GUI.Label (time2Rect , timeno + "s", showmission);
                     GUI.Label(score2Rect , string.Empty + coinno, showmission);
                }
                 if (levelno == 3)
				{
                     GUI.Label (time3Rect , timeno + "s", showmission);
                     GUI.Label(score3Rect , string.Empty + coinno, showmission);
                 }
                 if (levelno == 4)
				{
                      GUI.Label (time4Rect , timeno + "s", showmission);
                     GUI.Label(score4Rect , string.Empty + coinno, showmission);
                 }
                 if (levelno == 5)
				{
                     GUI.Label (time5Rect , timeno + "s", showmission);
                	GUI.Label(score5Rect , string.Empty + coinno, showmission);
                 }
                 if (levelno == 6)
				{ 
                     GUI.Label (time6Rect , timeno + "s", showmission);
                	 GUI.Label(score6Rect , string.Empty + coinno, showmission);
                 }
        }
        // Logs the stored value each time a tile is drawn, which happens on every GUI event for
        // every visible tile.
        print(PlayerPrefs.GetInt("LockedLevel" + levelno));
    }
    
    
}
