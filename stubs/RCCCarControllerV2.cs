// A plain stand-in for the car controller asset: only the inputs that the scripts write and read, no car physics.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public float motorInput;
	public float steerInput;
}
