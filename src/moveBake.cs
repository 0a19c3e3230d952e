/*
 * Flies this object toward the NhaNongSan position read at Start, at 8 units per second, and
 * destroys it on arrival.
 */
using UnityEngine;

public class moveBake : MonoBehaviour {
	public Vector3 posNongSan;
	public int speed = 8;
	void Start () {
		posNongSan = GameObject.Find ("NhaNongSan").transform.position;
	}
	
	void Update () {
		transform.position = Vector3.MoveTowards (transform.position, posNongSan, speed * Time.deltaTime);
		if (Vector3.Distance (transform.position, posNongSan) == 0) {
			Destroy (gameObject);
		}
	}
}
