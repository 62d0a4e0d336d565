/*
 * When enabled, pauses the vehicle and shows an ad. If the finished level was the highest
 * unlocked, it unlocks and saves the next one. The next button advances a saved level number, and
 * back loads scene 0.
 */
using UnityEngine;
using ChartboostSDK;

public class successScript : MonoBehaviour {

	public DialogButton next, back;
	public VehicalManager vmgr;
	int currentLevel=1;
	void Start(){
				if(next)
				{
						next.TouchDown_Click_Event += nextLevel;
				}
				if(back)
				{
						back.TouchDown_Click_Event += backAction;
				}
		}

	void OnEnable(){
		vmgr.PauseCurrentVehical ();
		currentLevel=GameConstants.selectedLevelNumber;
		if(currentLevel==GameConstants.UnlockedLevelNumber)
		{
			GameConstants.UnlockedLevelNumber++;
			
			PlayerPrefs.SetInt(GameConstants.keyForUnlockLevel,(currentLevel+1));
			PlayerPrefs.Save();
		}
		AdNetwork.showAdMob();
	}

	void Update(){
	}

	public void nextLevel(GameObject sender){
        var levelNumber = PlayerPrefs.GetInt(GameConstants.keyForLevel) + 1;

        // The saved level number wraps from 10 back to 1.
        if (levelNumber > 10) {


            levelNumber = 1;
        }

        PlayerPrefs.SetInt (GameConstants.keyForLevel, levelNumber);
        PlayerPrefs.Save();

	}

	void backAction(GameObject sender)
	{
		Application.LoadLevel(0);	
	}
}
