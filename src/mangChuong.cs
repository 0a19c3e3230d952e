/*
 * Makes the chuong object array reachable through a static instance set in Awake.
 */
using UnityEngine;

public class mangChuong : MonoBehaviour {

	public static mangChuong instance;
	public GameObject[] chuong;
	void Awake () {
		instance = this;
	}		
}
