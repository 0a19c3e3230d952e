/*
 * Runs one production machine. An object tagged with a product name entering its trigger starts a
 * 10-second job if managerNhaNongSan has enough of the matching crop. sxbot then counts time down
 * once per second. A tap after that credits the product to managerWareHouse and spawns a flying
 * copy of spmayxay. bienvatpham holds the product code (0 = empty) and time the seconds left, and
 * together they decide what a tap or trigger does. Job state lives only in these fields; nothing
 * about it is written to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class mayxay : MonoBehaviour {

	/// <summary>
	/// Set in Start rather than Awake, so it is null until the first machine's Start runs; with
	/// several machines it refers to whichever started last.
	/// </summary>
	public static mayxay instance;

	public GameObject dialogmayxay;
	public GameObject dialogtime;
    public GameObject spmayxay;
	/// <summary>
	/// Seconds left in the current job; 1 or more means running, below 1 means idle or finished. A
	/// new job sets it to 10.
	/// </summary>
	public int time;
	public Text min, sec;
	public Sprite botmy, foodchicken, foodduck, foodpig, foodsheep, foodcow;
    public SpriteRenderer spr;
    /// <summary>
    /// Product code of the job running or waiting to be collected: 0 none, 1 botmy, 2 foodchicken,
    /// 3 foodduck, 4 foodpig, 5 foodcow, 6 foodsheep.
    /// </summary>
    public int bienvatpham;
	public GameObject thieu;
	public GameObject kdunguyenlieu;

	/// <summary>
	/// True while a layer 8 collider overlaps the machine; OnTriggerStay2D sets it and
	/// OnTriggerExit2D clears it.
	/// </summary>
	public bool check;

	// Use this for initialization
	void Start () {
		thieu = GameObject.Find ("txtthieu");
		instance = this;
		dialogmayxay = GameObject.Find ("dialogmayXay");
	}
	public void clickdiamond(){
		// Skips the wait for one diamond by setting time to 1, so the next sxbot tick drops it to
		// 0 and finishes the job (7 seconds left becomes done one second later). A job with 1
		// second or less left is not touched and no diamond is spent.
		if (time > 1 && Gold.instance.tongkimcuong > 0) {
			Gold.instance.giamkimcuong (1);
			time = 1;
		}
	}
	/// <summary>
	/// World positions of press and release; the distance between them tells a tap from a drag.
	/// </summary>
	public Vector3 vt1,vt2;
	private void OnMouseDown ()
	{
		vt1 = Camera.main.ScreenToWorldPoint (Input.mousePosition);
	}
	private void OnMouseUp ()
	{
		vt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		// Only a press and release less than 0.3 world units apart counts as a tap; longer moves
		// are ignored.
		if (Vector3.Distance (vt1, vt2) < 0.3f)
		{
            // The branches are exclusive and checked in order: a running job only shows the timer
            // dialog for 2 seconds, an empty idle machine opens the selection dialog, and a
            // finished job is collected.
            if (time > 0) {
				StartCoroutine (hientime ());
			}
			else if (bienvatpham == 0) {
				// Moves the shared dialog onto this machine but keeps the dialog's own z, then
				// scales it to full size.
				Vector3 abc = transform.position; abc.z = dialogmayxay.transform.position.z;
				dialogmayxay.transform.position = abc; dialogmayxay.transform.localScale = new Vector3(1,1,1);
			}
			else if (managerNhaNongSan.instance.tong < PlayerPrefs.GetInt ("tongnongsan")) {
				// Hides child 4 and shrinks the product icon in child 0 to nothing.
				transform.GetChild (4).gameObject.SetActive (false);
				transform.GetChild (0).gameObject.transform.localScale = new Vector3 (0, 0, 0);
				// For each code: credit one warehouse item, grant 5 exp, put the matching sprite
				// on the spmayxay prefab's first child, and spawn a copy at the icon's position so
				// the copy shows the collected product.
				if(bienvatpham == 1){managerWareHouse.instance.countbotmy ();KinhNghiem.instance.tangexp (5);spmayxay.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = botmy;  Instantiate (spmayxay, transform.GetChild(0).position, Quaternion.identity);}
				if(bienvatpham == 2){managerWareHouse.instance.countfoodchicken();KinhNghiem.instance.tangexp (5);spmayxay.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = foodchicken;  Instantiate (spmayxay, transform.GetChild(0).position, Quaternion.identity);}
				if(bienvatpham == 3){managerWareHouse.instance.countfoodduck ();KinhNghiem.instance.tangexp (5);spmayxay.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = foodduck;  Instantiate (spmayxay, transform.GetChild(0).position, Quaternion.identity);}
				if(bienvatpham == 4){managerWareHouse.instance.countfoodpig ();KinhNghiem.instance.tangexp (5);spmayxay.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = foodpig;  Instantiate (spmayxay, transform.GetChild(0).position, Quaternion.identity);}
				if(bienvatpham == 5){managerWareHouse.instance.countfoodcow ();KinhNghiem.instance.tangexp (5);spmayxay.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = foodcow;  Instantiate (spmayxay, transform.GetChild(0).position, Quaternion.identity);}
				if(bienvatpham == 6){managerWareHouse.instance.countfoodsheep ();KinhNghiem.instance.tangexp (5);spmayxay.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = foodsheep;  Instantiate (spmayxay, transform.GetChild(0).position, Quaternion.identity);}
				// Resetting the code lets OnTriggerEnter2D accept a new ingredient.
				bienvatpham = 0;
			}
		}
	}

	void OnTriggerEnter2D (Collider2D target) {
		// An ingredient is accepted only when the machine is idle and empty. The ifs below test
		// different tags, so at most one of them runs.
		if (time < 1 && bienvatpham == 0) {
			if (target.tag == "botmy") {
				// Needs lua of at least 3; the field is lowered by one here before giamlua is
				// called. With too few, kdunguyenlieu is spawned at the machine instead.
				if (managerNhaNongSan.instance.lua >= 3) {
					managerNhaNongSan.instance.lua--;
					managerNhaNongSan.instance.giamlua ();
					bienvatpham = 1;
					time = 10;
					transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite = botmy;
					spr.sprite = botmy;
					StartCoroutine (sxbot ());
					// The animator on child 1 runs only while the job is in progress; sxbot turns
					// it off when time runs out.
					transform.gameObject.transform.GetChild (1).GetComponent<Animator> ().enabled = true;
				} else {
					Instantiate (kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
				}
			}
			// foodchicken and foodduck both draw on ngo.
			if (target.tag == "foodchicken") {
				if (managerNhaNongSan.instance.ngo >= 3) {
					managerNhaNongSan.instance.ngo--;
					managerNhaNongSan.instance.giamngo ();
					bienvatpham = 2;
					time = 10;
					transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite = foodchicken;
					spr.sprite = foodchicken;
					StartCoroutine (sxbot ());
					transform.gameObject.transform.GetChild (1).GetComponent<Animator> ().enabled = true;
				} else {
					Instantiate (kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
				}
			}
			if (target.tag == "foodduck") {
				if (managerNhaNongSan.instance.ngo >= 3) {
					managerNhaNongSan.instance.ngo--;
					managerNhaNongSan.instance.giamngo ();
					bienvatpham = 3;
					time = 10;
					transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite = foodduck;
					spr.sprite = foodduck;
					StartCoroutine (sxbot ());
					transform.gameObject.transform.GetChild (1).GetComponent<Animator> ().enabled = true;
				} else {
					Instantiate (kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
				}
			}
			if (target.tag == "foodpig") {
				if (managerNhaNongSan.instance.khoai >= 3) {
					managerNhaNongSan.instance.khoai--;
					managerNhaNongSan.instance.giamkhoai ();
					bienvatpham = 4;
					time = 10;
					transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite = foodpig;
					spr.sprite = foodpig;
					StartCoroutine (sxbot ());
					transform.gameObject.transform.GetChild (1).GetComponent<Animator> ().enabled = true;
				} else {
					Instantiate (kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
				}
			}
			if (target.tag == "foodcow") {
				if (managerNhaNongSan.instance.dua >= 3) {
					managerNhaNongSan.instance.dua--;
					managerNhaNongSan.instance.giamdua ();
					bienvatpham = 5;
					time = 10;
					transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite = foodcow;
					spr.sprite = foodcow;
					StartCoroutine (sxbot ());
					transform.gameObject.transform.GetChild (1).GetComponent<Animator> ().enabled = true;
				} else {
					Instantiate (kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
				}
			}
			if (target.tag == "foodsheep") {
				if (managerNhaNongSan.instance.cachua >= 3) {
					managerNhaNongSan.instance.cachua--;
					managerNhaNongSan.instance.giamcachua ();
					time = 10;
					bienvatpham = 6;
					transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite = foodsheep;
					spr.sprite = foodsheep;
					StartCoroutine (sxbot ());
					transform.gameObject.transform.GetChild (1).GetComponent<Animator> ().enabled = true;
				} else {
					Instantiate (kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
				}
			}
		}
	}

	/// <summary>
	/// Shows dialogtime for 2 seconds. Quick repeated taps start parallel coroutines, and the first
	/// one to finish hides the dialog.
	/// </summary>
	IEnumerator hientime () {
		dialogtime.SetActive (true);
		yield return new WaitForSeconds (2);
		dialogtime.SetActive (false);
	}
		
	/// <summary>
	/// Each tick waits one second, lowers time, shows minutes and seconds, and starts the next tick
	/// while time stays positive. Starting at 10, the first tick shows 0 and 9, and the tenth shows
	/// 0 and 0 and ends the chain.
	/// </summary>
	IEnumerator sxbot () {
		yield return new WaitForSeconds (1);
			// time / 60 and time % 60 are integer operations, so FloorToInt only converts the
			// result.
			time--; min.text = Mathf.FloorToInt(time / 60).ToString();
			sec.text = Mathf.FloorToInt(time % 60).ToString();
		if (time > 0) {
			StartCoroutine (sxbot());
		}
		// On completion the icon in child 0 appears at half size, the animation stops and child 4
		// is shown; collecting in OnMouseUp hides child 4 again.
		if (time < 1) {
			transform.GetChild (0).gameObject.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
			transform.gameObject.transform.GetChild (1).GetComponent<Animator> ().enabled = false;
			transform.GetChild (4).gameObject.SetActive (true);
		}
	}

	private void OnTriggerExit2D (Collider2D target)
	{
		// Leaving layer 8 contact restores the sprite to white and clears check.
		if (target.gameObject.layer == 8) {
			transform.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 255);
			check = false;
		}
	}

	private void OnTriggerStay2D (Collider2D target)
	{
		// Called on each physics step of a layer 8 overlap; it tints the sprite red and sets
		// check.
		if (target.gameObject.layer == 8) {
			transform.GetComponent<SpriteRenderer> ().color = new Color32 (255, 120,120, 255);
			check = true;
		}
	}
}
