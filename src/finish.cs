using UnityEngine;

public class finish : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnTriggerEnter(Collider oth)
	{
		print ("finish");
		touchscreen.isComplete=true;
		// Unlocks the next build index: finishing scene 3 sets LockedLevel4 to 1.
		PlayerPrefs.SetInt("LockedLevel"+(Application.loadedLevel+1),1);
		PlayerPrefs.Save ();
	}
}
