/*
 * Lets the player drag a placed building to a new spot. It follows the pointer on the grid that
 * muaNha places on, and on release its position is saved under the keys saveGame restores it
 * from: xnha/ynha + i (the kind) + j (the slot). A tap, with no move, leaves it where it is.
 * id 3 (the feed mill) also re-sorts the two product signs above it.
 */
using UnityEngine;

public class DiChuyenOb : MonoBehaviour {
	public int i;
	public int j;
	public int id;
	Vector3 bamchuot;
	Vector3 vitri;
	bool keo;

	protected virtual string khoa { get { return "nha"; } }
	protected virtual bool luoi { get { return true; } }

	void OnMouseDown () {
		bamchuot = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		vitri = transform.position;
		keo = false;
	}

	void OnMouseDrag () {
		Vector3 chuot = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		if (!keo && Vector3.Distance (bamchuot, chuot) < 0.3f) {
			return;
		}
		keo = true;
		TouchCamera.instance.cam = false;
		Vector3 moi = vitri + chuot - bamchuot;
		if (luoi) {
			moi = new Vector3 ((int)(moi.x / 0.9f) * 0.9f, (int)(moi.y / 0.52f) * 0.52f, 0);
		}
		moi.z = vitri.z;
		transform.position = moi;
		if (GetComponent<setOder> () != null) {
			GetComponent<setOder> ().SetOrderGO ();
		}
		if (id == 3) {
			transform.GetChild (0).GetComponent<setoderNongSan> ().set ();
			transform.GetChild (1).GetComponent<setoderNongSan> ().set ();
		}
	}

	void OnMouseUp () {
		if (keo) {
			PlayerPrefs.SetFloat ("x" + khoa + i + "" + j, transform.position.x);
			PlayerPrefs.SetFloat ("y" + khoa + i + "" + j, transform.position.y);
			TouchCamera.instance.cam = true;
		}
		keo = false;
	}
}
