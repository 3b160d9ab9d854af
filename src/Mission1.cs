using UnityEngine;

public class Mission1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnTriggerEnter(Collider oth)
	{
		// Any collider entering counts, and every re-entry counts again.
		touchscreen.MissionNO++;
		print("mission "+touchscreen.MissionNO);
		touchscreen.addTime=true;
			touchscreen.isMission=true;
	}
}
