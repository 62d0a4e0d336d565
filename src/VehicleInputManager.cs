/*
 * Drives the car controller on the same object from button state. Each frame motorInput is set to
 * 1 while accelerating, -1 while braking, or 0.
 */
using UnityEngine;

public class VehicleInputManager : MonoBehaviour {

	RCCCarControllerV2 carController;
	// Use this for initialization
	void Start () {
		carController=gameObject.GetComponent<RCCCarControllerV2>();
	}
	
	float motorInputValue=0;
	// Update is called once per frame
	void Update () {
		carController.motorInput=motorInputValue;
	}

	public void Accelrate(bool accel)
	{
		if(accel)
		{
			Debug.Log("Accelrate car");
			motorInputValue=1;
		}
		else{
			Debug.Log("De-Accelrate car");
			motorInputValue=0;
		}
	}

	public void Break(bool vehicleBreak)
	{
		if(vehicleBreak)
		{
			Debug.Log("Break car");
			// Releasing either button sets the value to 0, even if the other button is still held.
			motorInputValue=-1;
		}
		else{
			Debug.Log("release break car");
			motorInputValue=0;
		}
	}
}
