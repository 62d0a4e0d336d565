/*
 * Steps through the vehicle display spots with left and right buttons. It aims the follow camera
 * at the current spot, hides any button that would step out of range, and stores the index in
 * GameConstants.SelectedVehicle.
 */
using UnityEngine;

public class VehicleSelection : MonoBehaviour {

	public SmoothFollow ac;
	// Use this for initialization
	public int currentVehicle;
	public Transform[] vehcileLocationTransforms;
	public GameObject leftButton,rightButton;
	void Start () {
		GameConstants.SelectedVehicle=currentVehicle;
		SetButtonsActive();
		setAutoCamTarget();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void setAutoCamTarget()
	{
		ac.target=GetCurrentVehicleLocationTransform();

	}

	Transform GetCurrentVehicleLocationTransform()
	{
		return vehcileLocationTransforms[currentVehicle];
	}

	void SetButtonsActive(){
		if (currentVehicle > 0)
		{
			leftButton.SetActive(true);
		}
		else{
			leftButton.SetActive(false);	
		}
		// With 4 spots, index 3 is the last, so the right button hides at 3 and the left button
		// hides at 0.
		if (currentVehicle <vehcileLocationTransforms.Length-1)
		{
			rightButton.SetActive(true);
		}
		else{
			rightButton.SetActive(false);	
		}
	}

	public void LeftButton(){
		if (currentVehicle > 0)
		{
			currentVehicle--;
			setAutoCamTarget();
			SetButtonsActive();
			SelectVehicle();
		}
	}

	public void RightButton(){
		if (currentVehicle <vehcileLocationTransforms.Length-1)
		{
			currentVehicle++;
			setAutoCamTarget();
			SetButtonsActive();
			SelectVehicle();
		}
	}

	public void SelectVehicle()
	{
		GameConstants.SelectedVehicle=currentVehicle;
		Debug.Log("Selected Vehicle:"+GameConstants.SelectedVehicle);
	}

	public void BackButton(){
		// Returns to scene 0 and leaves the stored selection unchanged.
		Application.LoadLevel(0);
	}
}
