/*
 * Empty component whose Start and Update methods perform no work.
 */
using UnityEngine;

public class Combinemesh : MonoBehaviour {
	
	void Start () {
	
	}

	void Update () {
	
	}

}
