/*
 * Cycles through a set of cameras with at most one active, and shows none while the linked vehicle
 * is missing or inactive.
 */
using UnityEngine;

public class CameraViews : MonoBehaviour {

	public Camera[] views;
	private int currentCameraIndex;

	public Vehicle thisVehicle;

	// Use this for initialization
	void Start () {


		setCurrentCameraActive();
	}



	public void Change(){
		currentCameraIndex++;
		// Wraps to the first camera after the last, so with 3 views the index runs 0, 1, 2, 0.
		if(currentCameraIndex==views.Length)
		{
			currentCameraIndex=0;
		}
		setCurrentCameraActive();
	}

	void setCurrentCameraActive ()
	{
		for(int i=0;i<views.Length;i++)
		{
			views[i].gameObject.SetActive(false);
		}

		if(thisVehicle && thisVehicle.isActive)
		{
			views[currentCameraIndex].gameObject.SetActive(true);
		}
	
	}

}
