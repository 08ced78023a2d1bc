/*
 * At start, sets the rigidbody velocity and moves the object range units toward negative x.
 */
using UnityEngine;

public class Obstacle : MonoBehaviour {

	public Vector3 velocity = new Vector3 (1,1,0);
	public float range = 2;
	// Use this for initialization

	void Start () {
		rigidbody.velocity = velocity;
		transform.position = new Vector3 (transform.position.x- range,transform.position.y, transform.position.z);
	}
}
