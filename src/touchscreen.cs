using UnityEngine;

/// <summary>
/// The in-level screen's flags, which the level scripts set.
/// </summary>
public class touchscreen : MonoBehaviour {

	public static int MissionNO;
	public static bool addTime;
	public static bool isMission;
	public static bool isComplete;
	public static bool isCrashed;
	public static bool isFuel;
	public static bool loadingbar;
	public static int temp1;
	public static bool isQuit;
}
