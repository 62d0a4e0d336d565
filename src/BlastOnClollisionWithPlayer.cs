/*
 * Turns on an explosion object, and an explosion camera if one is assigned, when a collider tagged
 * Player hits this one. Other collisions are only logged.
 */
using UnityEngine;

public class BlastOnClollisionWithPlayer : MonoBehaviour {

	public GameObject explosionCam;

	public GameObject explosion;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision coll){
		Debug.Log("Collided with object(tag): "+coll.collider.tag+" and name: "+coll.collider.name);
		if (coll.collider.tag == "Player") {
			Explode();
		}
	}

	void Explode(){
		explosion.SetActive(true);
		if(explosionCam!=null)
		{
			explosionCam.SetActive(true);
		}
	}
}
