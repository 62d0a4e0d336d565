/*
 * Enabling this object shows an interstitial then the banner; disabling hides only the banner.
 */
using UnityEngine;

public class PauseAdOnEnable : MonoBehaviour
{
	private void OnEnable ()
	{
		Debug.Log ("Show Ad on enable");
		AdNetwork.showAdMobInterstitial();
		AdNetwork.showAdMob();
	}
	
	private void OnDisable ()
	{
		Debug.Log ("Hide Ad on disable");
		AdNetwork.hideAdmob();
	}
}
