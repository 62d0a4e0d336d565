using UnityEngine;

public class VehicalManager : MonoBehaviour {

	public Vehicle[] vehicles;
	Vehicle currentVehicle;

	// In Awake, so the chosen vehicle is set before any Start reads it.
	void Awake()
	{
		for(int i=0;i<vehicles.Length;i++)
		{
			vehicles[i].isActive=(i==GameConstants.SelectedVehicle);
			vehicles[i].gameObject.SetActive(vehicles[i].isActive);
		}
		currentVehicle=vehicles[GameConstants.SelectedVehicle];
	}

	/// <summary>
	/// Stops the current vehicle while a dialog is open.
	/// </summary>
	public void PauseCurrentVehical()
	{
		currentVehicle.GetComponent<RCCCarControllerV2>().enabled=false;
	}
}
