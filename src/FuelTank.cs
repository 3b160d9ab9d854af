using UnityEngine;

/// <summary>
/// The car's fuel, which the level menu and the fuel station fill.
/// </summary>
public class FuelTank : MonoBehaviour {

	public static float _currentFuel;
}
