/*
 * On a coop being dragged out of the animal shop (muaVatNuoi): check is true while it overlaps
 * another building (layer 8), so that it can't be placed there. The clone made for the drag sets
 * instance when it wakes.
 */
using UnityEngine;

public class Checktrung : MonoBehaviour {
	public static Checktrung instance;
	public bool check;

	void Awake () {
		instance = this;
	}

	void OnTriggerStay2D (Collider2D target) {
		if (target.gameObject.layer == 8) {
			check = true;
		}
	}

	void OnTriggerExit2D (Collider2D target) {
		if (target.gameObject.layer == 8) {
			check = false;
		}
	}
}
