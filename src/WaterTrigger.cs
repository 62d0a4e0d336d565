using UnityEngine;

public class WaterTrigger : MonoBehaviour {

	public LevelManager lvlMgr;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){
		Debug.Log("WaterTrigger tag:"+other.tag);
		// Only the Player-tagged object fails the level. Anything else entering the water is
		// ignored.
		if (other.tag == "Player") {
			lvlMgr.levelFailed(this.gameObject);
		}
	}
	
}
