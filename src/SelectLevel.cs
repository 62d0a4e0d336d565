/*
 * Hides the lock icons for levels up to the saved unlocked count. A level button either opens a
 * lock dialog or shows loading and loads scene 1, with the chosen level stored in GameConstants.
 */
using UnityEngine;

public class SelectLevel : MonoBehaviour {

	public UnityEngine.UI.Button[] levelButtons;
	public UnityEngine.UI.Image[] levelButtonLockImages;
	public GameObject lockDialouge;
	public GameObject loading;
	public GameObject nextOjectToEnable;
	// Use this for initialization
	void Start () {
		GameConstants.UnlockedLevelNumber=PlayerPrefs.GetInt(GameConstants.keyForUnlockLevel,1);
		UpdateGraphics();
	}

	void UpdateGraphics()
	{
		for(int i=0;i<levelButtonLockImages.Length;i++)
		{
			// Image i belongs to level i+1. With 3 levels unlocked, images 0 to 2 are hidden and
			// the rest are shown.
			if(i<GameConstants.UnlockedLevelNumber)
			{
				levelButtonLockImages[i].gameObject.SetActive(false);
			}
			else{
				levelButtonLockImages[i].gameObject.SetActive(true);
			}
		}
	}

	public void SelectLevelAction(int level){
		GameConstants.selectedLevelNumber = level;
		UpdateGraphics();
		Debug.Log("Select Level:"+level);
		if(level>GameConstants.UnlockedLevelNumber)
		{
			lockDialouge.SetActive(true);
		}
		else{
			loading.SetActive(true);
			Application.LoadLevel(1);
		}


	}

}
