/*
 * Runs one grill whose job survives a reload. An object tagged grillcow, grillpig or toastduck
 * entering the trigger starts a 300, 400 or 200 second job. sxgrill counts down once per second
 * and saves progress to PlayerPrefs, and Start rebuilds a saved job from it. id holds the recipe
 * (0 = empty) and time the seconds left. A tap on a finished grill credits the product to
 * managerNhaNongSan, grants exp, spawns a copy of spgrill and deletes the saved keys. Every key
 * ends with gameObject.name, so two grills with the same name share one saved record.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;

public class meatgrill : MonoBehaviour {

	public static meatgrill instance;

	public GameObject dialogmeat;
	public GameObject dialogtime;
	public GameObject kdunguyenlieu;
    public GameObject spgrill;
	public int time;
	public Text min, sec;
    public Sprite grillcow, grillpig, toastduck, icongrillcow, icongrillpig, icongrillduck;
    public SpriteRenderer spr;
	/// <summary>
	/// 0 empty, 1 grillcow, 2 grillpig, 3 toastduck. It is saved under idmeat plus the object name
	/// as soon as a job starts.
	/// </summary>
	public int id;
	public bool check;

	// Use this for initialization
	void Start () {
		instance = this;
		id = 0;
		dialogmeat = GameObject.Find ("dialogmeatgrill");
		// Resumes a saved job. timemeat is the stamp of the last tick in seconds since a fixed UTC
		// epoch, and timelivemeat is the time left at that tick, so time = left minus elapsed. A
		// saved 120 at stamp 1000 read at 1050 gives 70; a long absence gives zero or a negative
		// value.
		if (PlayerPrefs.HasKey ("timemeat" + gameObject.name)) {
			time = PlayerPrefs.GetInt ("timelivemeat" + gameObject.name) - ((int)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds - PlayerPrefs.GetInt ("timemeat" + gameObject.name));
			id = PlayerPrefs.GetInt ("idmeat" + gameObject.name);
			transform.GetChild (3).gameObject.SetActive (true);
            if (id == 1) { spr.sprite = icongrillcow;transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icongrillcow;}
            if (id == 2) { spr.sprite = icongrillpig;transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icongrillpig;}
            if (id == 3) { spr.sprite = icongrillduck;transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icongrillduck;}
			if (time > 0) {
				transform.GetChild (3).gameObject.SetActive (true);
			}
			// The countdown restarts even when time is already 0 or below; its first tick then
			// finishes the job at once, and the keys stay until the product is collected.
			StartCoroutine (sxgrill());
		}
	}
	public void clickdiamond(){
		// Spends one diamond to set time to 1, so the next sxgrill tick finishes the job; nothing
		// is spent with 1 second or less left.
		if (Gold.instance.tongkimcuong>0&&time > 1) {
			Gold.instance.giamkimcuong (1);
			time = 1;
		}
	}
	public Vector3 vt1,vt2;
	private void OnMouseDown ()
	{
		vt1 = Camera.main.ScreenToWorldPoint (Input.mousePosition);
	}
	private void OnMouseUp ()
	{
		vt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		// Here a tap is a press and release less than 1 world unit apart.
		if (Vector3.Distance (vt1, vt2) < 1f)
		{
			// These are separate ifs, and the empty-grill dialog test comes before collection, so
			// collecting (which resets id) does not reopen the dialog in the same tap.
			if (time > 0) {
				StartCoroutine (hientime ());
			}
			if (time < 1 && id == 0) {
				Vector3 abc = transform.position; abc.z = dialogmeat.transform.position.z;
				dialogmeat.transform.position = abc; dialogmeat.transform.localScale = new Vector3(1,1,1);
			}
			if (time < 1 && id != 0) {
				// Collection needs managerNhaNongSan.tong below the saved tongnongsan value;
				// otherwise nothing changes and the product keeps waiting.
				if (managerNhaNongSan.instance.tong < PlayerPrefs.GetInt ("tongnongsan")) {
					// Deleting the keys stops Start from resuming this job on the next load.
					PlayerPrefs.DeleteKey ("idmeat" + gameObject.name);
					PlayerPrefs.DeleteKey ("timemeat" + gameObject.name);
					PlayerPrefs.DeleteKey ("timelivemeat" + gameObject.name);
					transform.GetChild (0).transform.localScale = new Vector3 (0, 0, 0);
					transform.GetChild (4).gameObject.SetActive (false);
					// Each id credits its product through managerNhaNongSan, grants 5 exp and
					// spawns spgrill at the icon with the matching sprite. Setting id back to 0
					// lets the grill accept a new ingredient.
					if (id == 1) {
						managerNhaNongSan.instance.tanggrillsheep (); 
						id = 0;
						KinhNghiem.instance.tangexp (5);
						spgrill.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icongrillcow;
						Instantiate (spgrill, transform.GetChild(0).position, Quaternion.identity);
					}
					if (id == 2) {
						managerNhaNongSan.instance.tanggrillpig ();
						id = 0;
						KinhNghiem.instance.tangexp (5);
						spgrill.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icongrillpig;
						Instantiate (spgrill, transform.GetChild(0).position, Quaternion.identity);
					}
					if (id == 3) {
						managerNhaNongSan.instance.tangtoastduck (); id = 0;
						KinhNghiem.instance.tangexp (5);
						spgrill.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icongrillduck;
						Instantiate (spgrill, transform.GetChild(0).position, Quaternion.identity);
					}
				}
			}
		}
	}

	void OnTriggerEnter2D (Collider2D target) {
		// A job starts only when the grill is idle and empty and at least one matching meat
		// exists; otherwise kdunguyenlieu is spawned. Child 3 stays visible while the job runs.
		if (time < 1 && id == 0) {
			if (target.tag == "grillcow") {
				if (managerNhaNongSan.instance.meatsheep > 0) {
					transform.GetChild (3).gameObject.SetActive (true);
					// Only the id is saved here; timemeat and timelivemeat are first written at
					// sxgrill's first tick, so a reload within that second does not resume the
					// job.
					id = 1; PlayerPrefs.SetInt ("idmeat" + gameObject.name, id);
					managerNhaNongSan.instance.giammeatsheep ();
					// Job lengths: 300 seconds here, 400 for grillpig, 200 for toastduck.
					time = 300;
					spr.sprite = grillcow;
                    transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icongrillcow;
					StartCoroutine (sxgrill ());
				} else {
					Instantiate (kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
				}
			}
			if (target.tag == "grillpig") {
				if (managerNhaNongSan.instance.meatpig > 0) {
					transform.GetChild (3).gameObject.SetActive (true);
					id = 2; PlayerPrefs.SetInt ("idmeat" + gameObject.name, id);
					managerNhaNongSan.instance.giammeatpig ();
					time = 400;
					spr.sprite = grillpig;
                    transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icongrillpig;
					StartCoroutine (sxgrill ());
				} else {
					Instantiate (kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
				}
			}
			if (target.tag == "toastduck") {
				if (managerNhaNongSan.instance.meatduck > 0) {
					transform.GetChild (3).gameObject.SetActive (true);
					id = 3; PlayerPrefs.SetInt ("idmeat" + gameObject.name, id);
					managerNhaNongSan.instance.giammeatduck ();
					time = 200;
					spr.sprite = toastduck;
                    transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icongrillduck;
					StartCoroutine (sxgrill ());
				} else {
					Instantiate (kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
				}
			}
		}
	}

	IEnumerator hientime () {
		dialogtime.SetActive (true);
		yield return new WaitForSeconds (2);
		dialogtime.SetActive (false);
	}

	/// <summary>
	/// Saves the remaining time and the current stamp before lowering time, so the saved value runs
	/// one tick behind. Starting at 300, the first tick stores 300, then shows 4 and 59.
	/// </summary>
	IEnumerator sxgrill () {
		yield return new WaitForSeconds (1);
		PlayerPrefs.SetInt ("timelivemeat"+ gameObject.name, time);
		PlayerPrefs.SetInt ("timemeat"+gameObject.name, (int)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds);
			time--; min.text = Mathf.FloorToInt(time/60).ToString();
			sec.text = Mathf.FloorToInt(time%60).ToString();
		// Schedules the next tick only while time is positive.
		if (time > 0) {
			StartCoroutine (sxgrill());
		}
		// Finish: hide child 3, show the icon in child 0 at full size, and show child 4, which
		// collection hides again.
		if (time < 1) {
			transform.GetChild (3).gameObject.SetActive (false);
			transform.GetChild (0).transform.localScale = new Vector3(1,1,1);
			transform.GetChild (4).gameObject.SetActive (true);
		}
	}
		
   
	private void OnTriggerExit2D (Collider2D target)
	{
		if (target.gameObject.layer == 8) {
			transform.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 255);
			check = false;
		}
	}

	private void OnTriggerStay2D (Collider2D target)
	{
		// Called on each physics step of a layer 8 overlap; it tints the sprite red and sets
		// check, and OnTriggerExit2D restores white and clears it.
		if (target.gameObject.layer == 8) {
			transform.GetComponent<SpriteRenderer> ().color = new Color32 (255, 120, 120, 255);
			check = true;
		}
	}
}
