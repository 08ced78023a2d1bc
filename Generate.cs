/*
 * Spawns a rocks copy every 0.3 seconds, beginning two seconds after Start.
 */
using UnityEngine;

public class Generate : MonoBehaviour {
	public GameObject rocks;

	Rigidbody instance;
	// Use this for initialization
	void Start () {
	
		InvokeRepeating("CreateObstacle",2, 0.3f);
	
	}

	void CreateObstacle(){
		Instantiate (rocks);
	}
}
