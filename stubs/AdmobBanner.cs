// A plain stand-in for the ad plugin's banner: it logs and remembers whether it shows; no ad network is reached.
using UnityEngine;

public class AdmobBanner : MonoBehaviour
{
	public static AdmobBanner instance;
	public bool showing;

	void Awake()
	{
		instance = this;
	}

	public void show()
	{
		Debug.Log("Banner shown");
		showing = true;
	}

	public void hide()
	{
		Debug.Log("Banner hidden");
		showing = false;
	}
}
