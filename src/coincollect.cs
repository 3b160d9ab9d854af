using UnityEngine;

/// <summary>
/// The coins collected in this run.
/// </summary>
public class coincollect : MonoBehaviour {

	public static int i;
}
