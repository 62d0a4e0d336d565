using UnityEngine;

public class SteeringWheelRotation: MonoBehaviour {

	public RCCCarControllerV2 rcccnt;
	
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Absolute angle set each frame. For example, steerInput 0.5 with steerAngle 180 gives 90
		// degrees around Y.
		steeringTransform.localEulerAngles  = new Vector3(0 , steerAngle *rcccnt.steerInput  , 0);
	}

	public Transform steeringTransform;
	public float steerAngle =180;
	
}
