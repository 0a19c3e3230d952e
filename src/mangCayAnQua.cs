/*
 * Makes the cay object array reachable through a static instance set in Awake.
 */
using UnityEngine;

public class mangCayAnQua : MonoBehaviour {

	public static mangCayAnQua instance;
	public GameObject[] cay;
	void Awake () {
		instance = this;
	}
}
