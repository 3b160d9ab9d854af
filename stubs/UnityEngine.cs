// Stand-in for the Unity engine (namespace UnityEngine), which can't be had here. It holds only the members
// that src/, the start in example/ and the tests call, written from those callers. There is no renderer, no
// physics solver and no input device: the start builds the scenes, runs the frames and hands in the touch
// and the key; GUI.Label writes to standard output, the only screen here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class GameObject {
	/// <summary>
	/// The loaded scene's objects; the start clears it when it loads another scene.
	/// </summary>
	public static List<GameObject> live = new List<GameObject>();

	public string name;
	public string tag;
	public Transform transform;
	List<Component> components = new List<Component>();

	public GameObject(string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		live.Add(this);
	}

	public T AddComponent<T>() where T : Component, new() {
		T component = new T();
		component.gameObject = this;
		// Unity's serializer never leaves a script's public GUIStyle null.
		foreach (FieldInfo field in typeof(T).GetFields())
			if (field.FieldType == typeof(GUIStyle))
				field.SetValue(component, new GUIStyle());
		components.Add(component);
		return component;
	}

	public T GetComponent<T>() where T : Component {
		return components.OfType<T>().FirstOrDefault();
	}

	/// <summary>
	/// Calls the named method on each script that has one, private or not, as Unity calls Start or Update.
	/// </summary>
	public void SendMessage(string methodName, object value = null) {
		foreach (Component component in components.ToArray()) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method != null)
				method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}

	public static GameObject FindGameObjectWithTag(string tag) {
		return live.Find(o => o.tag == tag);
	}
}

public class Component {
	public GameObject gameObject;

	public Transform transform { get { return gameObject.transform; } }
	public string name { get { return gameObject.name; } }
	public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
}

public class MonoBehaviour : Component {
	public static void print(object message) {
		Console.WriteLine(message);
	}
}

public class AudioSource : Component {
	public bool isPlaying;

	public void Play() { isPlaying = true; }
	public void Stop() { isPlaying = false; }
}

public class Transform : Component {
	public Vector3 position;
	public Vector3 right = Vector3.right;
	public Vector3 up = Vector3.up;
	public Vector3 forward = new Vector3(0, 0, 1);

	public void LookAt(Transform target) {
		forward = (target.position - position).normalized;
		right = Vector3.Cross(Vector3.up, forward).normalized;
		up = Vector3.Cross(forward, right);
	}

	/// <summary>
	/// Turns about its own axes by these degrees, z first, then x, then y.
	/// </summary>
	public void Rotate(float xAngle, float yAngle, float zAngle) {
		Vector3[] turned = new Vector3[3];
		for (int i = 0; i < 3; i++) {
			Vector3 axis = new Vector3(i == 0 ? 1 : 0, i == 1 ? 1 : 0, i == 2 ? 1 : 0);
			Spin(ref axis.x, ref axis.y, zAngle);
			Spin(ref axis.y, ref axis.z, xAngle);
			Spin(ref axis.z, ref axis.x, yAngle);
			turned[i] = right * axis.x + up * axis.y + forward * axis.z;
		}
		right = turned[0];
		up = turned[1];
		forward = turned[2];
	}

	static void Spin(ref float a, ref float b, float degrees) {
		double radians = degrees * Math.PI / 180, cos = Math.Cos(radians), sin = Math.Sin(radians);
		float turnedA = (float)(a * cos - b * sin);
		b = (float)(a * sin + b * cos);
		a = turnedA;
	}
}

public struct Vector3 {
	public float x, y, z;

	public Vector3(float x, float y, float z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static Vector3 up { get { return new Vector3(0, 1, 0); } }
	public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
	public static Vector3 right { get { return new Vector3(1, 0, 0); } }

	public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
	public Vector3 normalized { get { return magnitude > 0 ? this / magnitude : this; } }

	public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
	public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
	public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
	public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
	public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }

	public static Vector3 Cross(Vector3 a, Vector3 b) {
		return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	/// <summary>
	/// Moves at most maxDistanceDelta towards target, landing exactly on it once it is within reach.
	/// </summary>
	public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
		Vector3 toTarget = target - current;
		float distance = toTarget.magnitude;
		if (distance <= maxDistanceDelta)
			return target;
		return current + toTarget / distance * maxDistanceDelta;
	}

	public override string ToString() {
		return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ", " + z.ToString("F1") + ")";
	}
}

public struct Color {
	public float r, g, b, a;

	public static readonly Color white = new Color { r = 1, g = 1, b = 1, a = 1 };
}

public struct Rect {
	public float x, y, width, height;

	public Rect(float x, float y, float width, float height) {
		this.x = x;
		this.y = y;
		this.width = width;
		this.height = height;
	}

	public bool Contains(Vector3 point) {
		return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public override string ToString() {
		return x + "," + y + " " + width + "x" + height;
	}
}

public class Collider : Component {
	/// <summary>
	/// The box around its object's position that rays meet.
	/// </summary>
	public Vector3 size;
}

public class Collision {
	public Transform transform;
}

public struct RaycastHit {
	public Transform transform;
	public float distance;
}

public static class Physics {
	/// <summary>
	/// Finds the nearest collider whose box the ray meets within maxDistance; one that the ray starts
	/// inside is not hit.
	/// </summary>
	public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
		hitInfo = new RaycastHit();
		bool hit = false;
		direction = direction.normalized;
		foreach (GameObject o in GameObject.live) {
			Collider collider = o.GetComponent<Collider>();
			if (collider == null)
				continue;
			float distance = Enter(origin - o.transform.position, direction, collider.size / 2);
			if (distance >= 0 && distance <= maxDistance && (!hit || distance < hitInfo.distance)) {
				hitInfo.transform = o.transform;
				hitInfo.distance = distance;
				hit = true;
			}
		}
		return hit;
	}

	// The distance at which a ray from start enters the box of these half sizes around zero, or -1.
	static float Enter(Vector3 start, Vector3 direction, Vector3 half) {
		float[] from = { start.x, start.y, start.z }, along = { direction.x, direction.y, direction.z }, extent = { half.x, half.y, half.z };
		float near = float.NegativeInfinity, far = float.PositiveInfinity;
		for (int i = 0; i < 3; i++) {
			if (along[i] == 0) {
				if (Math.Abs(from[i]) > extent[i])
					return -1;
				continue;
			}
			float a = (-extent[i] - from[i]) / along[i], b = (extent[i] - from[i]) / along[i];
			near = Math.Max(near, Math.Min(a, b));
			far = Math.Min(far, Math.Max(a, b));
		}
		return near >= 0 && near <= far ? near : -1;
	}
}

public static class Debug {
	public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
}

public class Texture2D {
	public string name;
}

public class Font { }

public enum FontStyle { Normal, Bold }

public class GUIStyleState {
	public Texture2D background;
	public Color textColor;
}

public class GUIStyle {
	public GUIStyleState normal = new GUIStyleState();
	public GUIStyleState hover = new GUIStyleState();
	public GUIStyleState active = new GUIStyleState();
	public int fontSize;
	public Font font;
	public FontStyle fontStyle;
}

public static class GUI {
	/// <summary>
	/// The touch that the start hands in for this frame, in screen pixels from the top left.
	/// </summary>
	public static Vector3? touch;
	static Rect group;

	public static bool Button(Rect position, string text) {
		return Button(position, text, null);
	}

	/// <summary>
	/// True for the first button of the pass whose rect holds this frame's touch.
	/// </summary>
	public static bool Button(Rect position, string text, GUIStyle style) {
		if (touch == null || !InGroup(position).Contains(touch.Value))
			return false;
		touch = null;
		return true;
	}

	public static void Label(Rect position, string text, GUIStyle style) {
		Console.WriteLine("label \"" + text + "\" at " + InGroup(position));
	}

	public static void DrawTexture(Rect position, Texture2D image) { }

	public static void BeginGroup(Rect position) { group = position; }
	public static void EndGroup() { group = new Rect(); }

	static Rect InGroup(Rect position) {
		return new Rect(position.x + group.x, position.y + group.y, position.width, position.height);
	}
}

public static class Screen {
	public static int width = 800;
	public static int height = 480;
}

public static class Time {
	public static float timeScale = 1;
}

public enum KeyCode { Escape }

public static class Input {
	/// <summary>
	/// The key that the start holds down for this frame, by its name in Unity.
	/// </summary>
	public static string heldKey;

	public static bool GetKey(string name) { return name == heldKey; }
	public static bool GetKey(KeyCode key) { return GetKey(key.ToString().ToLower()); }
}

public static class Application {
	public static int loadedLevel;
	/// <summary>
	/// The scene that LoadLevel asked for, which the start loads at its next frame.
	/// </summary>
	public static string levelToLoad;
	public static bool hasQuit;

	public static void LoadLevel(string name) { levelToLoad = name; }
	public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

	public static void Quit() {
		Console.WriteLine("Quit");
		hasQuit = true;
	}
}

public static class Handheld {
	public static void StartActivityIndicator() { Console.WriteLine("activity indicator started"); }
}

public static class Resources {
	/// <summary>
	/// The art is missing: every asset is a blank texture named after it, so no Font is found.
	/// </summary>
	public static object Load(string path) {
		return new Texture2D { name = path };
	}
}

/// <summary>
/// Ints kept in a plain key=value file in the working directory, read at first use and written by Save,
/// so that progress outlives the program as it does on a phone.
/// </summary>
public static class PlayerPrefs {
	const string file = "PlayerPrefs.txt";
	static Dictionary<string, int> prefs;

	static Dictionary<string, int> Prefs() {
		if (prefs == null) {
			prefs = new Dictionary<string, int>();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file)) {
					int equals = line.LastIndexOf('=');
					prefs[line.Substring(0, equals)] = int.Parse(line.Substring(equals + 1));
				}
		}
		return prefs;
	}

	public static void SetInt(string key, int value) { Prefs()[key] = value; }
	public static void DeleteAll() { Prefs().Clear(); }

	public static int GetInt(string key) {
		int value;
		Prefs().TryGetValue(key, out value);
		return value;
	}

	public static void Save() {
		File.WriteAllLines(file, Prefs().Select(pref => pref.Key + "=" + pref.Value));
	}
}

/// <summary>
/// There is no Java here, as the Android side is a device: a call says which class, method and arguments
/// it would reach.
/// </summary>
public class AndroidJavaObject : IDisposable {
	protected string className;

	public AndroidJavaObject(string className) { this.className = className; }

	public void Call(string methodName, params object[] args) {
		Console.WriteLine("Java " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
	}

	/// <summary>
	/// Holds no Java reference to release.
	/// </summary>
	public void Dispose() { }
}

public class AndroidJavaClass : AndroidJavaObject {
	public AndroidJavaClass(string className) : base(className) { }

	/// <summary>
	/// Gives an object of this class, as the plugin's "instance" does.
	/// </summary>
	public T CallStatic<T>(string methodName, params object[] args) where T : AndroidJavaObject {
		return (T)new AndroidJavaObject(className);
	}
}

}
