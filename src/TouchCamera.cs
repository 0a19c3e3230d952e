/*
 * Pans the main camera when the player drags over the world. cam turns this off while a dialog
 * or a drag of the game's own is open; the scripts that open them set it false and give it back.
 * A press that begins over the UI does not pan until it is released.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class TouchCamera : MonoBehaviour {
	public static TouchCamera instance;
	public bool cam = true;
	Vector3 vitri;
	bool tuUI;

	void Awake () {
		instance = this;
	}

	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			vitri = Input.mousePosition;
			tuUI = EventSystem.current.IsPointerOverGameObject ();
		}
		else if (cam && !tuUI && Input.GetMouseButton (0) && !EventSystem.current.IsPointerOverGameObject ()) {
			Vector3 dich = Input.mousePosition - vitri;
			Camera.main.transform.position = Camera.main.transform.position - dich;
		}
		vitri = Input.mousePosition;
	}
}
