// A plain stand-in for the ad plugin's interstitial: it logs and remembers that it shows; no ad network is reached.
using UnityEngine;

public class AdmobInterstitial : MonoBehaviour
{
	public static AdmobInterstitial instance;
	public bool showing;

	void Awake()
	{
		instance = this;
	}

	public void show()
	{
		Debug.Log("Interstitial shown");
		showing = true;
	}
}
