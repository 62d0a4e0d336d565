/*
 * Keeps one of several control layouts active. It starts at the one-based currentControl and moves
 * to the next layout on each SwitchControl call.
 */
using UnityEngine;

public class ControlSwitcher : MonoBehaviour {
	public GameObject[] controls;
	int controlIndex;
	public int currentControl=1;
	// Use this for initialization
	void OnEnable () {
		// currentControl is one-based, so the default of 1 picks controls[0].
		controlIndex=currentControl-1;
		setDefault();
	}

	void Start(){
		controlIndex=currentControl-1;
		setDefault();
	}
	// Update is called once per frame
	void Update () {
	
	}


	void setDefault()
	{
		DisableAllControls();
		activateCurrentControl();
	}


	void toggleControl(){

		controlIndex++;

		// Wraps past the last layout back to the first.
		if(controlIndex==controls.Length)
		{
			controlIndex=0;
		}
	}

	public void SwitchControl () {
		toggleControl();
		DisableAllControls();
		activateCurrentControl();
	}

	void activateCurrentControl ()
	{
		controls[controlIndex].SetActive(true);
	}

	void DisableAllControls ()
	{
		foreach(GameObject contrl in controls)
		{
			contrl.SetActive(false);
		}
	}

}
