/*
 * Drag-to-buy button for three tree types picked by id. Starting a drag spawns a preview that
 * follows the pointer. Once the pointer leaves every UI object, the preview is replaced by a named
 * kinematic copy that snaps to a grid. Releasing either discards that copy or charges gold and
 * saves it to PlayerPrefs under the running "dem" counter. check marks the snapping phase and obj
 * holds the dragged tree; both are reset on release.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class muaTree : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IBeginDragHandler, IDragHandler {
	public static muaTree instance;
	public int id;
	public GameObject caytao;
	public GameObject caydao;
	public GameObject cayle;
	public GameObject odat;
	public GameObject obj;
	public bool check;
	public GameObject dialog;
	public GameObject kdutien;
	public int dem;
	public void Awake () {
		instance = this;
	}
	public void OnBeginDrag(PointerEventData eventData){
		TouchCamera.instance.cam = false;
		Vector3 viTriChuotMua = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		viTriChuotMua.z = 0;
		
		// Per id, as experience/cost: 0 100/100, 1 550/200, 2 1370/300. With enough gold but too
		// little experience, no preview is made and no message shows.
		if (id == 0) {
			if (PlayerPrefs.GetInt ("kinhnghiem") >= 100 && Gold.instance.tongvang >= 100) {
				obj = Instantiate (caytao, viTriChuotMua, Quaternion.identity);
			}
			if (Gold.instance.tongvang < 100) {
				Instantiate (kdutien, new Vector3(-1.5f,-3f,0), Quaternion.identity);
			}
		}
		if (id == 1) {
			if (PlayerPrefs.GetInt ("kinhnghiem") >= 550 && Gold.instance.tongvang >= 200) {
				obj = Instantiate (caydao, viTriChuotMua, Quaternion.identity);
			}
			if (Gold.instance.tongvang < 200) {
				Instantiate (kdutien, new Vector3(-1.5f,-3f,0), Quaternion.identity);
			}
		}
		if (id == 2) {
			if (PlayerPrefs.GetInt ("kinhnghiem") >= 1370 && Gold.instance.tongvang >= 300) {
				obj = Instantiate (cayle, viTriChuotMua, Quaternion.identity);
			}
			if (Gold.instance.tongvang < 300) {
				Instantiate (kdutien, new Vector3 (-1.5f, -3f, 0), Quaternion.identity);
			}
		}
	}

	public void OnDrag(PointerEventData eventData){

		if (!check && obj != null) {
			Vector3 viTriChuotMua = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			viTriChuotMua.z = 0;
			obj.transform.position = viTriChuotMua;
			// pointerEnter is null once the pointer is over no UI object, which swaps the preview
			// for the placeable tree and hides dialog by scaling it to zero.
			if (eventData.pointerEnter == null) {
				dialog.transform.localScale = new Vector3 (0, 0, 0);
				check = true;
				Destroy (obj);
				Vector3 posMouse = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				posMouse.z = 0;
				if (id == 0 && PlayerPrefs.GetInt ("kinhnghiem") >= 100 && Gold.instance.tongvang >= 100) {
					obj = Instantiate (caytao, posMouse, Quaternion.identity);
					// The name uses dem before release increments it, so it matches the j and the
					// PlayerPrefs keys written on release.
					obj.name = "cay" + PlayerPrefs.GetInt ("dem").ToString ();
					Rigidbody2D rg = obj.AddComponent<Rigidbody2D> ();
					rg.bodyType = RigidbodyType2D.Kinematic;
				}

				if (id == 1 && PlayerPrefs.GetInt ("kinhnghiem") >= 550 && Gold.instance.tongvang >= 200) {
					obj = Instantiate (caydao, posMouse, Quaternion.identity);
					obj.name = "cay" + PlayerPrefs.GetInt ("dem").ToString ();
					Rigidbody2D rg = obj.AddComponent<Rigidbody2D> ();
					rg.bodyType = RigidbodyType2D.Kinematic;
				}

				if (id == 2 && PlayerPrefs.GetInt ("kinhnghiem") >= 1370 && Gold.instance.tongvang >= 300) {
					obj = Instantiate (cayle, posMouse, Quaternion.identity);
					obj.name = "cay" + PlayerPrefs.GetInt ("dem").ToString ();
					Rigidbody2D rg = obj.AddComponent<Rigidbody2D> ();
					rg.bodyType = RigidbodyType2D.Kinematic;
				}
			}
		}
		else if (check) {
			Vector3 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			// Casting to int truncates toward zero onto a 0.9 by 0.52 grid. An x of 2.0 gives
			// 2.22, then 2, then 1.8, while an x of -2.0 gives -1.8, so negative positions move
			// toward zero.
			Vector3 posMouseMove = new Vector3((int)(pos.x/0.9f)*0.9f,(int)(pos.y/0.52f)*0.52f,0);
			obj.transform.position = posMouseMove;
		}
	}

	public void OnPointerDown(PointerEventData eventData){
	}
	public void OnPointerUp(PointerEventData eventData){
		TouchCamera.instance.cam = false;
		check = false;
		if (obj == null) return;
		// A set Checktrungtree.instance.check, or a release over a UI object, discards the tree,
		// and the flag is cleared for the next drag.
		if (Checktrungtree.instance.check || eventData.pointerEnter != null) {
			Destroy (obj);
			Checktrungtree.instance.check = false;
		}
		else {
			if (id == 0 && Gold.instance.tongvang >= 100) {
				Gold.instance.giamvang (100);
			}
			if (id == 1 && Gold.instance.tongvang >= 200) {
				Gold.instance.giamvang (200);
			}
			if (id == 2 && Gold.instance.tongvang >= 300) {
				Gold.instance.giamvang (300);
			}

			// Keys join the prefix, id and dem, so id 1 with dem 3 stores its x under
			// "xcayanqua13".
			PlayerPrefs.SetFloat ("xcayanqua" + id + PlayerPrefs.GetInt ("dem"), obj.transform.position.x);
			PlayerPrefs.SetFloat ("ycayanqua" + id + PlayerPrefs.GetInt ("dem"), obj.transform.position.y);
			PlayerPrefs.SetInt ("idcayanqua" + id + PlayerPrefs.GetInt ("dem"), id);
			obj.GetComponent<DichuyenCayTrong> ().i = id;
			obj.GetComponent<DichuyenCayTrong>().j = PlayerPrefs.GetInt("dem");
			PlayerPrefs.SetInt ("dem", PlayerPrefs.GetInt ("dem") + 1);
			obj.AddComponent<setOder> ();
			obj.GetComponent<SpriteRenderer> ().sortingLayerName = "Default";
		}
		// Destroy is deferred to the end of the frame, so obj can still be read here even after
		// being destroyed above.
		Destroy (obj.GetComponent<Rigidbody2D> ());
		obj = null;
		dialog.transform.localScale = new Vector3 (1, 1, 1);
	}
}
