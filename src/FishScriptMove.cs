/*
 * Moves the Fish transform around a loop of Move1, Move2 and Move3, facing each target plus a
 * fixed angle offset. Exactly one reach flag is true at a time, and resetVar clears all three
 * before the next one is set.
 */
using UnityEngine;

public class FishScriptMove : MonoBehaviour {

        public Transform Fish; 
		public GameObject Move1;
		public GameObject Move2;
		public GameObject Move3;
		
		private bool reachA;
		private bool reachB;
		private bool reachC;
		public float speed;
		public float angleX;
		public float angleY;
		public float angleZ;

	void Start () {
		// Clear all three flags, then make Move1 the first target.
		resetVar();
		reachA = true;
	}
	
	// Update is called once per frame
	void Update () {

		if(reachA == true){
			Fish.transform.LookAt(Move1.transform); 		
			Fish.transform.Rotate(angleX, angleY, angleZ);
			// speed is a distance per frame, since it is not scaled by frame time.
			Fish.transform.position =  Vector3.MoveTowards(Fish.transform.position, Move1.transform.position, speed);
			
			
			// MoveTowards lands exactly on the target once within speed, so the compare holds
			// on arrival.
			if(Fish.transform.position == Move1.transform.position){
				resetVar();
				reachB = true;
			}
		
		}
		
		
		// This check runs after the Move1 block, so reaching Move1 starts the move to Move2 in the
		// same frame. Reaching Move3 waits one frame before heading for Move1.
		if(reachB == true){
			Fish.transform.LookAt(Move2.transform); 		
			Fish.transform.Rotate(angleX, angleY, angleZ);
			Fish.transform.position =  Vector3.MoveTowards(Fish.transform.position, Move2.transform.position, speed);
			
			if(Fish.transform.position == Move2.transform.position){
				resetVar();
				reachC = true;
			}
		}
		
		if(reachC == true){
			Fish.transform.LookAt(Move3.transform); 		
			Fish.transform.Rotate(angleX, angleY, angleZ);
			Fish.transform.position =  Vector3.MoveTowards(Fish.transform.position, Move3.transform.position, speed);
			
			if(Fish.transform.position == Move3.transform.position){
				resetVar();
				reachA = true;
			}
		}
	}
	
	void resetVar(){
		reachB = false;
		reachA = false;
		reachC = false;
	}
}
