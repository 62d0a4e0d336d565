/*
 * Single-argument methods for UI events: show or hide an object, quit, open a URL, and load a
 * scene by build index or by name.
 */
using UnityEngine;

public class UIHelper : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetObjectActive(GameObject objectToBeActivated)
	{
		Debug.Log("Activating GameObject: "+objectToBeActivated.name);
		objectToBeActivated.SetActive(true);
	}

	public void setActiveFalse(GameObject objectToBeDeActivated)
	{
		objectToBeDeActivated.SetActive(false);
	}

	public void Exit_Game()
	{
		Application.Quit();
	}

	public void OpenUrl(string url)
	{
		Application.OpenURL(url);
	}

	/// <summary>
	/// The two overloads let a UI event pass either an int build index or a scene name.
	/// </summary>
	public void loadLevel(int levelNumber)
	{
		Application.LoadLevel(levelNumber);
	}

	public void loadLevel(string levelName)
	{
		Application.LoadLevel(levelName);
	}

}
