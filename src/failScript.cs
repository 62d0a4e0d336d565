/*
 * Pauses the current vehicle and shows ads when enabled. The restart and back buttons, if
 * assigned, load scenes 2 and 1.
 */
using UnityEngine;
using ChartboostSDK;

public class failScript : MonoBehaviour {

	public DialogButton restart, back;
	public VehicalManager vmgr;
	void Start()
	{
		if(restart)
		{
			restart.TouchDown_Click_Event += restartAction;
		}
		if(back)
		{
			back.TouchDown_Click_Event += backAction;
		}
	}

	void OnEnable()
	{
		vmgr.PauseCurrentVehical ();
		AdNetwork.showAdMobInterstitial ();
			AdNetwork.showAdMob ();
	}

	void Update()
	{
	}

	void restartAction(GameObject sender)
	{
		Application.LoadLevel(2);
	}

	void backAction(GameObject sender)
	{
		Application.LoadLevel(1);
	}

}
