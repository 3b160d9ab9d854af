using UnityEngine;

public class Raycastcollisionleft : MonoBehaviour {
	private RaycastHit cast;
	private float distance=3f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Debug.DrawRay(transform.position,transform.up,Color.white);
		// Uses world left, ignoring rotation; only a hit named exactly Terrain within 3 units
		// crashes.
		if (Physics.Raycast(transform.position,Vector3.left,out cast,distance)) {
			print(cast.transform.name);
			if(cast.transform.name=="Terrain")
			{
				touchscreen.isCrashed=true;
			}
		}
	}
}
