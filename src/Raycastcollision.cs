using UnityEngine;

public class Raycastcollision : MonoBehaviour {
	private RaycastHit cast;
	private float distance =10f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Debug.DrawRay(transform.position,transform.up,Color.white);
		// Casts 10 units along local up; only an object named exactly Terrain counts as a crash.
		if (Physics.Raycast(transform.position,transform.up,out cast,distance)) {
			print(cast.transform.name);
			if(cast.transform.name=="Terrain")
			{
				touchscreen.isCrashed=true;
			}
		}
	}
}
