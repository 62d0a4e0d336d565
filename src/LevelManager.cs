using UnityEngine;

public class LevelManager : MonoBehaviour {

	public GameObject failDialog;

	/// <summary>
	/// Needs failDialog set. The signature matches DialogButton's TouchDownClick, so it can
	/// subscribe to a button.
	/// </summary>
	public void levelFailed(GameObject sender)
	{
		Debug.Log("Level failed by: "+sender.name);
		failDialog.SetActive(true);
	}
}
