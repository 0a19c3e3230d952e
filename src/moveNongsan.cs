/*
 * Moves this object toward the NhaNongSan position read at Start, at 6 units per second, and
 * destroys it once the positions compare equal.
 */
using UnityEngine;

public class moveNongsan : MonoBehaviour {
	public Vector3 posNongSan;
	public int speed = 6;
	void Start () {
		posNongSan = GameObject.Find ("NhaNongSan").transform.position;
	}
	
	void Update () {
		transform.position = Vector3.MoveTowards (transform.position, posNongSan, speed * Time.deltaTime);
		if (transform.position == posNongSan) {
			Destroy (gameObject);
		}
	}
}
