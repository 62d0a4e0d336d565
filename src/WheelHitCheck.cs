/*
 * Watches whether every wheel rests on ground with a given tag, and shows a shrinking countdown
 * bar while it does. If the car is still parked after parkingTime seconds, it enables a target
 * object. Leaving the spot resets the timer, hides the bar and stops any pending checks.
 */
using UnityEngine;
using System.Collections;

public class WheelHitCheck : MonoBehaviour {

	public WheelCollider[] wheelsColliders;
	public bool hitTest = false;
	float timer=0;
	public GameObject timeBar;
	public string tagForHit = "";
	public GameObject objectToEnale;
	public float parkingTime = 5f;

	void Start(){
		timer = parkingTime;
		GetWheelCOllidersInHerericy ();
	}

	void Update(){
		// hitTest ends true only if every wheel hits the tag; the first miss sets it false and
		// stops the loop. With no wheels, it keeps its previous value.
		foreach (WheelCollider wc in wheelsColliders) {
			Collider hitCollider = getWheelHit(wc).collider;
			if (hitCollider != null && hitCollider.tag == tagForHit) {
				hitTest = true;
			} else {
				hitTest = false;
				break;
			}

		}

		if(hitTest)
		{
			timeBar.SetActive(true);
			timer-=Time.deltaTime;
			if(timer>0)
			{
				// The bar width falls from 1 to 0; for example, it is 0.5 with 2.5 of 5 seconds
				// left.
				timeBar.transform.localScale=new Vector3(timer/parkingTime,1,1);
			}
			// A coroutine starts on each parked frame. Each one rechecks hitTest after parkingTime
			// and enables objectToEnale if the car is still parked; leaving the spot stops them.
			StartCoroutine(checkAfterDelay(parkingTime));
		}
		else
		{
			timer=parkingTime;
			timeBar.SetActive(false);
			StopAllCoroutines();
		}
	}

	private IEnumerator checkAfterDelay(float delay)
	{
		yield return new WaitForSeconds(delay);
		if(hitTest)
		{
			Debug.Log("YAY SUCCESS");
			if(objectToEnale)
			{
				objectToEnale.SetActive(true);
			}
		}
		else
		{
			timer=parkingTime;
			timeBar.SetActive(false);
		}
	}


	WheelHit getWheelHit(WheelCollider wc){
		WheelHit hit;
		if (wc.GetGroundHit (out hit)) {
			Debug.Log("WheelName:"+wc.name+"  WheelHitting:"+hit.collider.name);
		}
		return hit;

	}

	void GetWheelCOllidersInHerericy(){
		wheelsColliders=transform.GetComponentsInChildren<WheelCollider>();
	}
}
