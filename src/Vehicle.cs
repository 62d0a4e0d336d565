using UnityEngine;

public class Vehicle : MonoBehaviour {

	// Set by VehicalManager on the vehicle chosen in the garage.
	public bool isActive;
}
