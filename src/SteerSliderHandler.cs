using UnityEngine;

/// <summary>
/// Target for the steering slider's value-change event.
/// </summary>
public class SteerSliderHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnValueChange(UnityEngine.UI.Slider slider)
	{
	
	}

}
