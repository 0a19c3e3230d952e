/*
 * Lets a pen hold up to four animal slots, its children 0 to 3. Saved slots are switched back on
 * at start. A click buys the next slot for 30 gold while a "conbo"-tagged collider overlaps the
 * pen, and every click shows a shared dialog over the pen with managerWareHouse's foodcow count.
 * Update keeps child 6 visible while any slot's ConBo.kiemtra is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChuongBo : MonoBehaviour {
	public GameObject dialog;
	public Text text;
	public int tang;
	public bool check;
	// Use this for initialization
	void Start () {
		check = false;
		dialog = GameObject.Find ("dialogboan");
		text = GameObject.Find ("txtboan").GetComponent<Text> ();
		if (PlayerPrefs.HasKey ("tongbo")) {
			tang = PlayerPrefs.GetInt ("tongbo");
			// The saved value is the last bought index, so a save of 2 activates children 0 to 2
			// and leaves tang at 3, the next slot to buy.
			for (int i = 0; i <= tang; i++) {
				transform.GetChild (i).gameObject.SetActive (true);
			}
			tang++;
		}

	}
	void OnMouseOver()
	{
		if (Input.GetButtonUp ("Fire1")) {
			
			if (check && tang < 4 && Gold.instance.tongvang >= 30) {
				Gold.instance.giamvang (30);
				transform.GetChild (tang).gameObject.SetActive (true);
				PlayerPrefs.SetInt ("tongbo", tang);
				tang += 1;
				check = false;
			}

			text.text = managerWareHouse.instance.foodcow.ToString ();
			dialog.transform.position = gameObject.transform.position;
			dialog.transform.localScale = new Vector3 (1, 1, 1);
			// check is cleared on every click, so each purchase needs a fresh trigger entry.
			check = false;
		}

	}
	void Update()
	{
		if (transform.GetChild (0).GetComponent<ConBo> ().kiemtra || transform.GetChild (1).GetComponent<ConBo> ().kiemtra || transform.GetChild (2).GetComponent<ConBo> ().kiemtra || transform.GetChild (3).GetComponent<ConBo> ().kiemtra) {
			transform.GetChild (6).gameObject.SetActive (true);
		}
		if (!transform.GetChild (0).GetComponent<ConBo> ().kiemtra && !transform.GetChild (1).GetComponent<ConBo> ().kiemtra && !transform.GetChild (2).GetComponent<ConBo> ().kiemtra && !transform.GetChild (3).GetComponent<ConBo> ().kiemtra) {
			transform.GetChild (6).gameObject.SetActive (false);
		}
	}

	void OnTriggerEnter2D(Collider2D target)
	{
		if (target.tag == "conbo") {
			check = true;
		}
	}

	void OnTriggerExit2D(Collider2D target)
	{
		if (target.tag == "conbo") {
			check = false;
		}
	}
}
