/*
 * These tests run the program's commands in process and check both what reaches standard output
 * and the static fields of the scripts and the engine. Each test gets a new instance, whose
 * constructor captures the console and empties the in-memory PlayerPrefs, and Run returns only the
 * output of its own commands. Static flags that a test checks are reset before the test acts. One
 * test runs the built program twice as its own process in a temporary folder, so that progress
 * must pass through the PlayerPrefs file.
 */
using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs of ../shared/jobs.md, one test each, run through the start on the commands a player types.
/// </summary>
public class JobTests {

	StringWriter screen = new StringWriter();

	public JobTests() {
		// Everything that Console writes, including GUI.Label and the plugin calls, lands in
		// screen.
		Console.SetOut(screen);
		// This empties only the dictionary, reading the file in the working directory first if it
		// has not been read yet; the file changes only on Save.
		PlayerPrefs.DeleteAll();
	}

	string Run(params string[] lines) {
		// Clearing first makes the result only the output of these lines. Program.Run is called
		// directly, so an exception fails the test instead of being printed.
		screen.GetStringBuilder().Clear();
		foreach (string line in lines)
			Program.Run(line);
		return screen.ToString();
	}

	static bool MusicOn() {
		// This is valid only after a menu scene is loaded, where live[0] carries the AudioSource.
		return GameObject.live[0].GetComponent<AudioSource>().isPlaying;
	}

	[Fact]
	public void PlayStopsTheMusicAndLoadsTheLevelMenu() {
		// On the default 800x480 screen, the test expects the Play tap to stop the music at once,
		// but the new scene appears only on the next frame, since LoadLevel is deferred.
		Run("load Main_menu", "tap 400 400");
		Assert.True(Level_menu.isloading);
		Assert.False(MusicOn());
		Assert.Contains("scene Levelmenu", Run("frames 1"));
	}

	[Fact]
	public void RateOpensTheStorePage() {
		Assert.Contains("OpenURL market://details?id=", Run("load Main_menu", "tap 100 400"));
	}

	[Fact]
	public void MoreOpensTheDeveloperPage() {
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=", Run("load Main_menu", "tap 700 400"));
	}

	[Fact]
	public void SoundTapStopsTheMusicAndTheNextPlaysIt() {
		Run("load Main_menu");
		Assert.True(MusicOn());
		Run("tap 740 50");
		Assert.False(MusicOn());
		Run("tap 740 50");
		Assert.True(MusicOn());
	}

	[Fact]
	public void BackKeyOpensTheQuitPopupWhereNoResumesAndYesQuits() {
		// Quit only sets hasQuit, so the test process goes on, and the field is reset here because
		// it is static.
		Application.hasQuit = false;
		Run("load Main_menu", "back");
		Assert.Equal(0, Time.timeScale);
		Run("tap 385 300");
		Assert.Equal(1, Time.timeScale);
		// With the popup closed, the same spot quits nothing; after back it does.
		Run("tap 385 230");
		Assert.False(Application.hasQuit);
		Run("back", "tap 385 230");
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void LevelMenuArrowsTurnPagesAndBackLoadsTheMainMenu() {
		// The label at 140,395 appears only on the second page, which the tap at 750,300 opens and
		// the next frame draws.
		Assert.DoesNotContain("at 140,395", Run("load Levelmenu"));
		Assert.Contains("at 140,395", Run("tap 750 300", "frames 1"));
		Run("tap 50 300");
		Assert.DoesNotContain("at 140,395", Run("frames 1"));
		Run("tap 50 60");
		Assert.False(MusicOn());
		Assert.Contains("scene Main_menu", Run("frames 1"));
	}

	[Fact]
	public void UnlockedCardStartsItsLevelAndALockedCardNothing() {
		// Coins start at 50 so that the card's reset to 0 shows. The tap at 590,300 hits a locked
		// card and leaves levelToLoad null.
		coincollect.i = 50;
		Run("load Levelmenu", "tap 590 300");
		Assert.Null(Application.levelToLoad);
		Assert.Contains("activity indicator started", Run("tap 130 300"));
		Assert.True(Level_menu.isloading);
		Assert.Equal(0.02f, FuelTank._currentFuel);
		Assert.Equal(0, coincollect.i);
		Assert.False(MusicOn());
		Run("frames 1");
		// Build index 1 is level1 in the start's scene list.
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void CardsShowSavedProgressAndLockedOnesNoMission() {
		PlayerPrefs.SetInt("LockedLevel2", 1);
		PlayerPrefs.SetInt("2Mission", 3);
		PlayerPrefs.SetInt("2time", 45);
		PlayerPrefs.SetInt("2Coins", 120);
		PlayerPrefs.SetInt("5time", 9);
		string firstPage = Run("load Levelmenu");
		// The card labels lie 230 apart: the Mission labels at 78, 308 and 538, and the time
		// labels at 395 for level 2 and 625 for level 3. Level 3 is locked, so it shows its time
		// but no Mission label.
		Assert.Contains("label \"Mission 0\" at 78,313", firstPage);
		Assert.Contains("label \"Mission 3\" at 308,313", firstPage);
		Assert.Contains("label \"45s\" at 395,395", firstPage);
		Assert.Contains("label \"120\" at 290,395", firstPage);
		Assert.Contains("label \"0s\" at 625,395", firstPage);
		Assert.DoesNotContain("at 538,313", firstPage);
		Assert.Contains("label \"9s\" at 475,395", Run("tap 750 300", "frames 1"));
	}

	[Fact]
	public void BackKeyInTheLevelMenuAsksToQuit() {
		touchscreen.isQuit = false;
		Run("load Levelmenu", "back");
		Assert.True(touchscreen.isQuit);
	}

	[Fact]
	public void FinishUnlocksTheNextLevelAlsoAfterARestart() {
		string folder = Directory.CreateTempSubdirectory().FullName;
		// The first run loads level2 directly, so only LockedLevel3 is saved. After the restart,
		// the third card (538) shows a Mission label and the second (308) none. Only a fresh
		// process reads the file again, since the dictionary is cached.
		Assert.Contains("isComplete True", Start(folder, "load level2\nenter finish\nstate\n"));
		string restarted = Start(folder, "load Levelmenu\n");
		Directory.Delete(folder, true);
		Assert.Contains("label \"Mission 0\" at 538,313", restarted);
		Assert.DoesNotContain("at 308,313", restarted);
	}

	static string Start(string folder, string input) {
		// The working directory puts PlayerPrefs.txt in the temporary folder. Closing stdin ends
		// Main's loop, and stdout is read to the end before waiting for exit.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", typeof(Program).Assembly.Location) {
			WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true
		};
		using (Process host = Process.Start(start)) {
			host.StandardInput.Write(input);
			host.StandardInput.Close();
			string output = host.StandardOutput.ReadToEnd();
			host.WaitForExit();
			return output;
		}
	}

	[Fact]
	public void CheckpointCountsEachEntry() {
		touchscreen.MissionNO = 0;
		touchscreen.addTime = touchscreen.isMission = false;
		Run("load level1", "enter Mission1", "enter Mission1");
		Assert.Equal(2, touchscreen.MissionNO);
		Assert.True(touchscreen.addTime);
		Assert.True(touchscreen.isMission);
	}

	[Fact]
	public void CollisionCrashesOnAnythingButTheListedNames() {
		Run("load level1");
		touchscreen.isCrashed = false;
		// The last two names are not in level1, so hit creates them.
		Run("hit Monster Truck", "hit Terrain", "hit fuel", "hit gasStation", "hit GameObject");
		Assert.False(touchscreen.isCrashed);
		Run("hit Rock");
		Assert.True(touchscreen.isCrashed);
	}

	[Fact]
	public void RaysCrashOnTerrainInRangeOnly() {
		Run("load level1");
		touchscreen.isCrashed = false;
		// The truck's x goes to 12.5, then -13, then -27.5; the test expects no crash at the
		// first, a crash at each of the others, and a crash after turning upside down.
		Run("frames 1", "move 12.5 0 0");
		Assert.False(touchscreen.isCrashed);
		Run("move -25.5 0 0");
		Assert.True(touchscreen.isCrashed);
		touchscreen.isCrashed = false;
		Run("move -14.5 0 0");
		Assert.True(touchscreen.isCrashed);
		Run("load level1");
		touchscreen.isCrashed = false;
		Run("turn 180 0 0");
		Assert.True(touchscreen.isCrashed);
	}

	[Fact]
	public void FuelStationFillsTheTankAndChargesEachEntryOfTheCarWithEnoughCoins() {
		Run("load level1");
		FuelTank._currentFuel = 0;
		AxisCarController.Race = 5;
		touchscreen.isFuel = touchscreen.loadingbar = false;
		// With 100 coins, each entry costs 30 (100, then 70, then 40). A Rock collider entering
		// charges nothing, and with 20 coins the fuel stays at 0.
		Run("coins 100", "enter fuel");
		Assert.Equal(0.02f, FuelTank._currentFuel);
		Assert.Equal(0, AxisCarController.Race);
		Assert.Equal(0, AxisCarController.Brake);
		Assert.True(touchscreen.isFuel && touchscreen.loadingbar);
		Assert.Equal(1, touchscreen.temp1);
		Assert.Equal(70, coincollect.i);
		Run("enter fuel");
		Assert.Equal(40, coincollect.i);
		FuelTank._currentFuel = 0;
		GameObject.live.Find(o => o.name == "fuel").SendMessage("OnTriggerEnter", GameObject.live.Find(o => o.name == "Rock").GetComponent<Collider>());
		Assert.Equal(40, coincollect.i);
		Assert.Contains("not enough amount", Run("coins 20", "enter fuel"));
		Assert.Equal(20, coincollect.i);
		Assert.Equal(0, FuelTank._currentFuel);
	}

	[Fact]
	public void FishSwimsToMove1Move2Move3AndBackFacingItsTarget() {
		Run("load level1");
		Transform fish = GameObject.live.Find(o => o.name == "Fish").transform;
		string facing = "";
		// A waypoint is recorded when the fish's forward lies within about 2.6 degrees of it (dot
		// above 0.999) and it was not the last one recorded. The legs are 14.1, 14.1 and 20 units
		// long.
		for (int frame = 0; frame < 80; frame++) {
			foreach (string waypoint in new[] { "Move1", "Move2", "Move3" }) {
				Vector3 toward = (GameObject.live.Find(o => o.name == waypoint).transform.position - fish.position).normalized;
				if (toward.x * fish.forward.x + toward.y * fish.forward.y + toward.z * fish.forward.z > 0.999f && !facing.EndsWith(waypoint))
					facing += waypoint;
			}
			Run("frames 1");
		}
		Assert.StartsWith("Move1Move2Move3Move1", facing);
	}

	[Fact]
	public void ShareButtonSharesThenShowsTheLoadedAd() {
		string start = Run("load Main_menu");
		Assert.Contains("StartApp: AUTOMATIC banner at BOTTOM", start);
		Assert.Contains("StartApp: ad loaded", start);
		string shared = Run("tap 100 150");
		Assert.Contains("Java com.myplugin.test.ShareClass.ShareOnClick(", shared);
		Assert.Contains("https://play.google.com/store/apps/details?id=", shared);
		Assert.EndsWith("StartApp: ad shown\n", shared);
	}

	[Fact]
	public void InitializeAdmobInitialisesAndShowsAdMob() {
		// Run() with no lines only clears the buffer, so screen then holds just the output of
		// InitializeAdmob.
		Run();
		ShowAd.InitializeAdmob();
		Assert.Equal("Java com.test.mytest.ShareClass.initializeAdMob(YOUR_ADMOB_PUBLISHER_ID)\nJava com.test.mytest.ShareClass.showAdMob()\n", screen.ToString());
	}

	[Fact]
	public void AdMobBannerLoadsAShowsAndEachEventReachesItsHandler() {
		string start = Run("load Main_menu");
		Assert.Contains("AdMob: SmartBanner banner for ca-app-pub-0000000000000000/0000000000 at Bottom", start);
		// LoadAd raises AdLoaded inside the call, so the handler's line comes between the load and
		// the show.
		Assert.Contains("test request loaded for SIMULATOR, FB383BE8BC6FDB081ADA5528B837A935\nHandleAdLoaded event received.\nAdMob: banner shown", start);
		Assert.Equal("HandleFailedToReceiveAd event received with message: no fill\nHandleAdOpened event received\n"
			+ "HandleAdClosing event received\nHandleAdClosed event received\nHandleAdLeftApplication event received\n",
			Run("ad AdFailedToLoad no fill", "ad AdOpened", "ad AdClosing", "ad AdClosed", "ad AdLeftApplication"));
	}
}
