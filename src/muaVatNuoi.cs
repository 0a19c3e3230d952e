/*
 * Drag-to-place shop button for animals (id 0 to 4) and pens (id 6 to 9); id 5 has no prefab. A
 * drag spawns a preview that follows the pointer. Once the pointer leaves every UI object, the
 * preview is respawned fresh, pens with a kinematic Rigidbody2D. On release, animal previews are
 * always destroyed. A pen is bought once: its "damua" key is set, gold is charged, setOder and
 * Dichuyenchuong are added, and its position is saved under the running "demchuong" counter.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class muaVatNuoi : MonoBehaviour, IBeginDragHandler,IDragHandler, IPointerDownHandler, IPointerUpHandler {
	public static muaVatNuoi instance;
	public GameObject ga;
	public GameObject bo;
	public GameObject vit;     
	public GameObject heo;
	public GameObject cuu;
	public GameObject dialog;
	public GameObject obj;
	public GameObject chuongga;
	public GameObject chuongbo;
	public GameObject chuongvit;
	public GameObject chuongheo;
	public GameObject chuongcuu;
	public int id;
	public bool check;
	public Text sl;
	private void Awake()
	{
		instance = this;
	}
	public void OnBeginDrag(PointerEventData eventData){
		TouchCamera.instance.cam = false;
		Vector3 viTriChuotMua = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		viTriChuotMua.z = 0;
		// Experience needed by id: animals 0 none, 1 550, 2 1370, 3 2490, 4 3190. Pens 6 to 9 use
		// the same ladder from 550 and also need their "damua" key to be absent, which limits each
		// pen to one purchase.
		if (id == 0) {
			obj = Instantiate (ga, viTriChuotMua, Quaternion.identity);
		}  
		if(id == 1 && PlayerPrefs.GetInt ("kinhnghiem") >= 550)  {
			obj = Instantiate (bo, viTriChuotMua, Quaternion.identity);
		}
		if (id == 2 && PlayerPrefs.GetInt ("kinhnghiem") >= 1370){
			obj = Instantiate (vit, viTriChuotMua, Quaternion.identity);  
		}
		if (id == 3 && PlayerPrefs.GetInt ("kinhnghiem") >= 2490) {
			obj = Instantiate (heo, viTriChuotMua, Quaternion.identity);
		}
		if (id == 4 && PlayerPrefs.GetInt ("kinhnghiem") >= 3190) {
			obj = Instantiate (cuu, viTriChuotMua, Quaternion.identity);
	
		}
		// id 5 creates nothing, so no new preview is made.
		if (id == 5 ) {

		}
		if (id == 6 && PlayerPrefs.GetInt ("kinhnghiem") >= 550 && !PlayerPrefs.HasKey("damuabo")) {
			obj = Instantiate (chuongbo, viTriChuotMua, Quaternion.identity);

		}
		if (id == 7 && PlayerPrefs.GetInt ("kinhnghiem") >= 1370 && !PlayerPrefs.HasKey("damuavit")) {
			obj = Instantiate (chuongvit, viTriChuotMua, Quaternion.identity);

		}
		if (id == 8 && PlayerPrefs.GetInt ("kinhnghiem") >= 2490 && !PlayerPrefs.HasKey("damuaheo")) {
			obj = Instantiate (chuongheo, viTriChuotMua, Quaternion.identity);

		}
		if (id == 9 && PlayerPrefs.GetInt ("kinhnghiem") >= 3190 && !PlayerPrefs.HasKey("damuacuu")) {
			obj = Instantiate (chuongcuu, viTriChuotMua, Quaternion.identity);
		
		}
	}
	public void OnDrag(PointerEventData eventData){
		if (!check && obj != null) {
			Vector3 viTriChuotMua = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			viTriChuotMua.z = 0;
			obj.transform.position = viTriChuotMua;
			// Leaving the UI hides dialog by scaling it to zero and switches to the placement
			// phase marked by check.
			if (eventData.pointerEnter == null) {
				dialog.transform.localScale = new Vector3 (0, 0, 0);
				check = true;
				Destroy (obj);
				Vector3 viTriChuotMua1 = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				viTriChuotMua1.z = 0;
				if (id == 0) {
					obj = Instantiate (ga, viTriChuotMua1, Quaternion.identity);
				}
				if (id == 1 && PlayerPrefs.GetInt ("kinhnghiem") >= 550) {
					obj = Instantiate (bo, viTriChuotMua1, Quaternion.identity);
				}
				if (id == 2 && PlayerPrefs.GetInt ("kinhnghiem") >= 1370) {
					obj = Instantiate (vit, viTriChuotMua1, Quaternion.identity);
				}
				if (id == 3 && PlayerPrefs.GetInt ("kinhnghiem") >= 2490) {
					obj = Instantiate (heo, viTriChuotMua1, Quaternion.identity);
				}
				if (id == 4 && PlayerPrefs.GetInt ("kinhnghiem") >= 3190) {
					obj = Instantiate (cuu, viTriChuotMua1, Quaternion.identity);

				}
				if (id == 5) {

				}
				if (id == 6 && PlayerPrefs.GetInt ("kinhnghiem") >= 550 && !PlayerPrefs.HasKey ("damuabo")) {
					obj = Instantiate (chuongbo, viTriChuotMua1, Quaternion.identity);

				}
				if (id == 7 && PlayerPrefs.GetInt ("kinhnghiem") >= 1370 && !PlayerPrefs.HasKey ("damuavit")) {
					obj = Instantiate (chuongvit, viTriChuotMua1, Quaternion.identity);
				}
				if (id == 8 && PlayerPrefs.GetInt ("kinhnghiem") >= 2490 && !PlayerPrefs.HasKey ("damuaheo")) {
					obj = Instantiate (chuongheo, viTriChuotMua1, Quaternion.identity);
				}
				if (id == 9 && PlayerPrefs.GetInt ("kinhnghiem") >= 3190 && !PlayerPrefs.HasKey ("damuacuu")) {
					obj = Instantiate (chuongcuu, viTriChuotMua1, Quaternion.identity);
				}
				// Only pens get a kinematic body, so it moves only where the code puts it.
				if (id == 5 || id == 6 || id == 7 || id == 8 || id == 9) {
					Rigidbody2D rg = obj.AddComponent<Rigidbody2D> ();
					rg.bodyType = RigidbodyType2D.Kinematic;
				}
			}
		}
		else if (check) {
			Vector3 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			// The pen follows the pointer at z -2, with no grid snapping.
			pos.z = -2;
			obj.transform.position = pos;
		}
	}
		
	public void OnPointerDown(PointerEventData eventData){
	}
	public void OnPointerUp(PointerEventData eventData){
		TouchCamera.instance.cam = false;
		check = false;
		if (obj == null) return;
		// Animal previews are destroyed on every release, so no gold is charged for ids 0 to 4
		// here.
		if (id == 0 || id ==1 || id == 2 || id == 3 || id == 4) {
			Destroy (obj);
		}
		if (id == 5 || id == 6 || id == 7 || id == 8 || id == 9) {
			// A set Checktrung.instance.check, or a release over a UI object, discards the pen and
			// clears the flag.
			if (Checktrung.instance.check || eventData.pointerEnter != null) {
				Destroy (obj);
				Checktrung.instance.check = false;
			} else {
				// Costs by id: 6 150, 7 200, 8 250, 9 300. Each branch needs enough gold and the
				// key still absent, then marks the pen bought before charging.
				if (id == 6 && Gold.instance.tongvang >= 150 && !PlayerPrefs.HasKey ("damuabo")) {
					PlayerPrefs.SetInt ("damuabo", 1);
					sl.text = "1/1";
					Gold.instance.giamvang (150);
					// The pen needs at least six children; children 4 and 5 get setOder here and
					// switch to the Default sorting layer below.
					obj.gameObject.transform.GetChild (4).gameObject.AddComponent<setOder> ();
					obj.gameObject.transform.GetChild (5).gameObject.AddComponent<setOder> ();
					obj.AddComponent<Dichuyenchuong> ();
				}
				if (id == 7 && Gold.instance.tongvang >= 200 && !PlayerPrefs.HasKey ("damuavit")) {
					PlayerPrefs.SetInt ("damuavit", 1);
					sl.text = "1/1";
					Gold.instance.giamvang (200);
					obj.gameObject.transform.GetChild (4).gameObject.AddComponent<setOder> ();
					obj.gameObject.transform.GetChild (5).gameObject.AddComponent<setOder> ();
					obj.AddComponent<Dichuyenchuong> ();
				}
				if (id == 8 && Gold.instance.tongvang >= 250 && !PlayerPrefs.HasKey ("damuaheo")) {
					PlayerPrefs.SetInt ("damuaheo", 1);
					sl.text = "1/1";
					Gold.instance.giamvang (250);
					obj.gameObject.transform.GetChild (4).gameObject.AddComponent<setOder> ();
					obj.gameObject.transform.GetChild (5).gameObject.AddComponent<setOder> ();
					obj.AddComponent<Dichuyenchuong> ();
				}
				if (id == 9 && Gold.instance.tongvang >= 300 && !PlayerPrefs.HasKey ("damuacuu")) {
					PlayerPrefs.SetInt ("damuacuu", 1);
					sl.text = "1/1";
					Gold.instance.giamvang (300);
					obj.gameObject.transform.GetChild (4).gameObject.AddComponent<setOder> ();
					obj.gameObject.transform.GetChild (5).gameObject.AddComponent<setOder> ();
					obj.AddComponent<Dichuyenchuong> ();
				}
				// Dichuyenchuong is present only if a purchase branch ran, so a pen the player
				// could not afford is destroyed.
				if (obj.GetComponent<Dichuyenchuong> () == null) {
					Destroy (obj);
				} else {
					// Keys join the prefix, id and demchuong, so pen 7 with demchuong 2 saves its
					// x under "xchuong72". j takes the same count before it is incremented.
					PlayerPrefs.SetFloat ("xchuong" + id + PlayerPrefs.GetInt ("demchuong"), obj.transform.position.x);
					PlayerPrefs.SetFloat ("ychuong" + id + PlayerPrefs.GetInt ("demchuong"), obj.transform.position.y);
					PlayerPrefs.SetInt ("idchuong" + id + PlayerPrefs.GetInt ("demchuong"), id);


					obj.GetComponent<Dichuyenchuong> ().i = id;
					obj.GetComponent<Dichuyenchuong>().j = PlayerPrefs.GetInt("demchuong");
					PlayerPrefs.SetInt ("demchuong", PlayerPrefs.GetInt ("demchuong") + 1);
				}
			}
			// Runs even for a pen destroyed above; Destroy waits until the end of the frame, so
			// the children are still reachable.
			obj.gameObject.transform.GetChild (4).GetComponent<SpriteRenderer> ().sortingLayerName = "Default";
			obj.gameObject.transform.GetChild (5).GetComponent<SpriteRenderer> ().sortingLayerName = "Default";
		}
		Destroy (obj.GetComponent<Rigidbody2D> ());
		obj = null;
		dialog.transform.localScale = new Vector3 (1, 1, 1);
	}
}
