/*
 * Deactivates its object delay seconds after each enable, and starts a new countdown every time it
 * is enabled.
 */
using UnityEngine;
using System.Collections;

public class TimedDisable : MonoBehaviour {

	public float delay=1;

	void OnEnable()
	{
		StartCoroutine(timedDisable(delay));
	}

	IEnumerator timedDisable(float delay_)
	{
		yield return new WaitForSeconds(delay_);
		gameObject.SetActive(false);
	}



}
