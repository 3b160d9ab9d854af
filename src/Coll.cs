/*
 * Logs each colliding object's name and sets touchscreen.isCrashed when it matches none of five
 * listed names.
 */
using UnityEngine;

public class Coll : MonoBehaviour {


    void Start () {
	}

    void Update () {
	}

    public void OnCollisionEnter(Collision oth) {

        // Exact, case-sensitive name match, so any renamed object counts as a crash.
        if (oth.transform.name.Equals("Monster Truck") || 
            oth.transform.name.Equals("Terrain") || 
            oth.transform.name.Equals("fuel") || 
            oth.transform.name.Equals("gasStation") ||
            oth.transform.name.Equals("GameObject"))
            print("hi i am collide"+ oth.transform.name);
        else
        {
            print("hi i am " + oth.transform.name);
            touchscreen.isCrashed = true;
        }
    }


}
