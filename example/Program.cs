// The start: a console program that plays Unity's part for the scripts in src/. It builds each scene in
// code by the name the scripts load, runs the frames, and hands in what a player does, typed one command
// a line (see README.md).
using System;
using System.Globalization;
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Commands act on the engine's static state, such as the live objects, the pending scene, the
/// touch and the key. Run is public, so the tests can drive the same commands one at a time,
/// without Main's loop.
/// </summary>
public static class Program {

	/// <summary>
	/// The build order, so that level N is build index N, as finish reads it.
	/// </summary>
	static readonly string[] scenes = { "Main_menu", "level1", "level2", "level3", "level4", "level5", "level6", "Levelmenu" };

	/// <summary>
	/// Two arguments set the screen size in pixels, for example "1280 720"; with any other count
	/// the screen stays 800x480. The loop ends at the end of input or once Application.Quit sets
	/// hasQuit. An exception from a command is printed, and the session goes on.
	/// </summary>
	public static void Main(string[] args) {
		if (args.Length == 2) {
			Screen.width = int.Parse(args[0]);
			Screen.height = int.Parse(args[1]);
		}
		// LoadLevel only records the name, so the frame that the load command runs is what builds
		// the first scene and sends it Start, Update and OnGUI.
		Run("load " + scenes[0]);
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null) {
			try {
				Run(line);
			} catch (Exception e) {
				Console.WriteLine(e.Message);
			}
		}
	}

	public static void Run(string line) {
		// Empty entries are dropped, so "tap  400   400" works; rest rejoins the words after the
		// first with single spaces, which keeps names such as "Monster Truck" whole.
		string[] word = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0)
			return;
		string rest = string.Join(" ", word, 1, word.Length - 1);
		switch (word[0]) {
		// The touch lasts one frame, and GUI.Button clears it on the first button that holds it,
		// so one tap presses at most one button.
		case "tap": Frame(new Vector3(Number(word[1]), Number(word[2]), 0), null); break;
		// Input.GetKey(KeyCode.Escape) lowercases the enum name, so the key name "escape" is what
		// matches it.
		case "back": Frame(null, "escape"); break;
		case "frames": for (int n = int.Parse(word[1]); n > 0; n--) Frame(null, null); break;
		// A bad name throws inside the frame's Load, after levelToLoad has been cleared, so later
		// frames do not retry it.
		case "load": Application.LoadLevel(rest); Frame(null, null); break;
		// This calls OnTriggerEnter on each script of the named object with the truck's Collider,
		// as if the truck drove in; no frame runs.
		case "enter": Find(rest).SendMessage("OnTriggerEnter", Find("Monster Truck").GetComponent<Collider>()); break;
		case "hit":
			// If no object has the name, a new one is made, and it stays in live until the next
			// load; for example, "hit gasStation" in level1 adds an object named gasStation.
			GameObject other = GameObject.live.Find(o => o.name == rest) ?? new GameObject(rest);
			Find("Monster Truck").SendMessage("OnCollisionEnter", new Collision { transform = other.transform });
			break;
		// The frame after the move lets the Update of each script see the new position; for
		// example, "move 12.5 0 0" takes the truck from (0,2,0) to (12.5,2,0).
		case "move": Find("Monster Truck").transform.position += new Vector3(Number(word[1]), Number(word[2]), Number(word[3])); Frame(null, null); break;
		case "turn": Find("Monster Truck").transform.Rotate(Number(word[1]), Number(word[2]), Number(word[3])); Frame(null, null); break;
		case "coins": coincollect.i = int.Parse(word[1]); break;
		// The message is the words from the third on, so "ad AdFailedToLoad no fill" passes "no
		// fill"; with only the event word it is empty.
		case "ad": BannerView.last.Raise(word[1], string.Join(" ", word, 2, word.Length - 2)); break;
		case "state": State(); break;
		default: Console.WriteLine("commands: tap X Y, back, frames N, load SCENE, enter NAME, hit NAME, move X Y Z, turn X Y Z, coins N, ad EVENT [MESSAGE], state"); break;
		}
	}

	/// <summary>
	/// One frame: a scene that was asked for is loaded and started, then every script's Update, then
	/// OnGUI with this frame's touch.
	/// </summary>
	static void Frame(Vector3? touch, string key) {
		// A load that OnGUI asked for last frame happens first, so this frame's Update and OnGUI
		// already run in the new scene.
		if (Application.levelToLoad != null)
			Load(Application.levelToLoad);
		GUI.touch = touch;
		Input.heldKey = key;
		Send("Update");
		Send("OnGUI");
		// Clearing the touch and the key after OnGUI makes each one last a single frame.
		GUI.touch = null;
		Input.heldKey = null;
	}

	static void Send(string message) {
		// Scripts may create objects while handling the message, and that adds them to live, so
		// the loop walks a copy.
		foreach (GameObject o in GameObject.live.ToArray())
			o.SendMessage(message);
	}

	static void Load(string name) {
		// The pending name is cleared first, so a bad name throws once instead of on every frame.
		Application.levelToLoad = null;
		int index = Array.IndexOf(scenes, name);
		if (index < 0)
			throw new ArgumentException("no scene " + name);
		// The old scene hears OnDestroy before its objects leave live.
		Send("OnDestroy");
		GameObject.live.Clear();
		Application.loadedLevel = index;
		Console.WriteLine("scene " + name);
		if (name == "Main_menu") {
			GameObject menu = new GameObject("Main_menu");
			// The AudioSource sits on the scene's first object, which is where State and the tests
			// look for the music.
			menu.AddComponent<AudioSource>();
			menu.AddComponent<Main_menu>();
			menu.AddComponent<ShowAd>();
			menu.AddComponent<GoogleMobileAdsDemoScript>();
		} else if (name == "Levelmenu") {
			GameObject menu = new GameObject("Levelmenu");
			menu.AddComponent<AudioSource>();
			menu.AddComponent<Level_menu>();
		} else {
			Level();
		}
		// Start goes out only after the whole scene is built, so each script's Start can reach the
		// others.
		Send("Start");
	}

	/// <summary>
	/// The same level for level1 to level6: the car on the ground, a rise of the ground left of it, a rock
	/// right of it, and the triggers and the fish ahead.
	/// </summary>
	static void Level() {
		// The ground's top is at y 1 and the truck is 2 high at y 2, so it rests on the ground;
		// the rise spans x -25 to -15, and the rock spans x 15 to 25 and y 0 to 4.
		GameObject car = Box("Monster Truck", new Vector3(0, 2, 0), new Vector3(2, 2, 4));
		car.tag = "Car";
		car.AddComponent<Coll>();
		car.AddComponent<Raycastcollision>();
		car.AddComponent<Raycastcollisionleft>();
		car.AddComponent<Raycastcollisionright>();
		Box("Terrain", new Vector3(0, 0, 0), new Vector3(400, 2, 400));
		Box("Terrain", new Vector3(-20, 5, 0), new Vector3(10, 10, 10));
		Box("Rock", new Vector3(20, 2, 0), new Vector3(10, 4, 10));
		// Objects made by At have no Collider, so Raycast passes through them and only the enter
		// command reaches them.
		At("finish", new Vector3(0, 2, 150)).AddComponent<finish>();
		At("Mission1", new Vector3(0, 2, 100)).AddComponent<Mission1>();
		GameObject fuel = At("fuel", new Vector3(0, 2, 50));
		fuel.tag = "fuelarea";
		fuel.AddComponent<Fuelfilling>();
		// The fish starts on Move3's position, (-10,-2,60).
		FishScriptMove fish = At("Fish", new Vector3(-10, -2, 60)).AddComponent<FishScriptMove>();
		fish.Fish = fish.transform;
		fish.Move1 = At("Move1", new Vector3(0, -2, 70));
		fish.Move2 = At("Move2", new Vector3(10, -2, 60));
		fish.Move3 = At("Move3", new Vector3(-10, -2, 60));
		fish.speed = 1;
	}

	static GameObject At(string name, Vector3 position) {
		GameObject o = new GameObject(name);
		o.transform.position = position;
		return o;
	}

	static GameObject Box(string name, Vector3 position, Vector3 size) {
		GameObject o = At(name, position);
		// The size is the box's full edge lengths; Raycast halves them.
		o.AddComponent<Collider>().size = size;
		return o;
	}

	/// <summary>
	/// The first object with exactly this name; an absent one throws, and Main prints the message.
	/// </summary>
	static GameObject Find(string name) {
		return GameObject.live.Find(o => o.name == name) ?? throw new ArgumentException("no " + name + " in this scene");
	}

	static float Number(string text) {
		// Invariant culture makes "12.5" parse the same under any locale.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void State() {
		Console.WriteLine("scene " + scenes[Application.loadedLevel] + ", timeScale " + Time.timeScale + ", loading " + Level_menu.isloading);
		Console.WriteLine("touchscreen: MissionNO " + touchscreen.MissionNO + ", addTime " + touchscreen.addTime + ", isMission " + touchscreen.isMission
			+ ", isComplete " + touchscreen.isComplete + ", isCrashed " + touchscreen.isCrashed + ", isFuel " + touchscreen.isFuel
			+ ", loadingbar " + touchscreen.loadingbar + ", temp1 " + touchscreen.temp1 + ", isQuit " + touchscreen.isQuit);
		Console.WriteLine("fuel " + FuelTank._currentFuel + ", coins " + coincollect.i + ", brake " + AxisCarController.Brake + ", race " + AxisCarController.Race);
		// In a menu scene, live[0] is the menu object with the music; in a level it is the truck,
		// which has no AudioSource, so this prints "off".
		AudioSource music = GameObject.live.Count > 0 ? GameObject.live[0].GetComponent<AudioSource>() : null;
		Console.WriteLine("music " + (music != null && music.isPlaying ? "on" : "off"));
		GameObject fish = GameObject.live.Find(o => o.name == "Fish");
		if (fish != null)
			Console.WriteLine("fish " + fish.transform.position);
		// Keys that were never set read as 0; the sixth entry ends the line.
		for (int level = 1; level <= 6; level++)
			Console.Write("LockedLevel" + level + " " + PlayerPrefs.GetInt("LockedLevel" + level) + (level < 6 ? ", " : "\n"));
	}
}
