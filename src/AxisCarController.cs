using UnityEngine;

/// <summary>
/// The car's brake and throttle, which the fuel station sets.
/// </summary>
public class AxisCarController : MonoBehaviour {

	public static float Brake;
	public static float Race;
}
