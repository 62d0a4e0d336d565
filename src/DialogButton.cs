using UnityEngine;

public class DialogButton : MonoBehaviour {

	public delegate void TouchDownClick(GameObject sender);
	public event TouchDownClick TouchDown_Click_Event;

	/// <summary>
	/// With no subscriber a press does nothing; subscribers receive this button's object.
	/// </summary>
	void OnMouseDown()
	{
		if(TouchDown_Click_Event!=null)
		{
			TouchDown_Click_Event(gameObject);
		}
	}
}
