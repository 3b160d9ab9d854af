using System;
using UnityEngine;

public class Fuelfilling : MonoBehaviour {

	public GameObject car;
    public GameObject fuelarea;
    public bool fillfuel;
    public bool flage;
    public float currentfuel;
    public float filled;
	void Start () {
		  car = GameObject.FindGameObjectWithTag("Car");
          fuelarea = GameObject.FindGameObjectWithTag("fuelarea");
          flage = false;
          fillfuel = false;

	}
	
	// Update is called once per frame
	void Update () {

     

	}

public void OnTriggerEnter(Collider o){
  if (o.gameObject != car) return;
  // Fuel level before the refill below overwrites it.
  currentfuel = FuelTank._currentFuel;
  if (flage.Equals(false) && coincollect.i >= 30)
{
       AxisCarController.Brake = 10.0F;
	   AxisCarController.Race = 0.0f;
       // Same value the level menu sets when a level starts.
       FuelTank._currentFuel = 0.02F;
	   touchscreen.isFuel = true;
	   touchscreen.loadingbar = true;
	   touchscreen.temp1 = 1;
	   print("fuel");
	  coincollect.i -= 30;
		flage = true;
}
else
{
	   print("not enough amount");
}

// flage is set true above whenever the 30 coins were taken. The brake is released and flage cleared
// in the same call, so every entry with enough coins charges another 30 coins.
if (flage.Equals(true))
{
      AxisCarController.Brake = 0.0F;
flage = false;
}

}

}
