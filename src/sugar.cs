/*
 * Runs one sugar-producing building with a countdown that survives app restarts. When a collider
 * tagged "sugar" lands on the idle building, it uses up input from managerNhaNongSan and starts a
 * 20-second count. The sxsugar coroutine ticks once a second and saves the remaining time and a
 * timestamp, so Start can resume the count. When the count ends, a tap collects the product: it
 * spawns spduong, adds to the warehouse and experience, and deletes both saved keys. check marks a
 * batch that is running or ready, and check1 tracks overlap with colliders on layer 8.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class sugar : MonoBehaviour {
	public static sugar instance;
	public GameObject dialogsugar;
	public GameObject dialogtime;
	public GameObject kdunguyenlieu;
	public GameObject spduong;
	public int time;
	public Text min;
	public Text sec;
	public bool check,check1;
	public Sprite icon;
	public Vector3 vt1;
	public Vector3 vt2;
	
	// Use this for initialization
	void Start () {
		instance = this;
		check = false;
		dialogsugar = GameObject.Find("dialogSugarFactory");
		if(PlayerPrefs.HasKey("timesugar")){
			// Remaining time is the saved remainder minus the seconds passed since the last save.
			// Example: 15 saved and 40 seconds away gives -25, so after one tick the building
			// shows as ready.
			time = PlayerPrefs.GetInt("timelivesugar") - ((int)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds - PlayerPrefs.GetInt("timesugar"));
			transform.GetChild(1).GetComponent<Animator>().enabled = true;
			check = true;
			StartCoroutine(sxsugar());	
		}
		
	}

	/// <summary>
	/// Spending one diamond drops the count to 1, so the next sxsugar tick reaches 0 and finishes.
	/// Nothing happens when time is 1 or less.
	/// </summary>
	public void clickdiamond()
	{
		if(time > 1 && Gold.instance.tongkimcuong > 0){
			Gold.instance.giamkimcuong(1);
			time =1;
		}
	}

	private void OnMouseDown()
	{
		vt1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	private void OnMouseUp()
	{
		vt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		// A release within 0.3 world units of the press counts as a tap.
		if(Vector3.Distance(vt1,vt2) < 0.3f){
			// The checks run in sequence: positive time only shows the countdown; time under 1
			// with check false opens the start dialog at the building; time under 1 with check
			// true collects the product.
			if(time > 0){
				StartCoroutine(hientime());
			}
			if(time < 1 && check == false){
				dialogsugar.transform.position = gameObject.transform.position;
				dialogsugar.transform.localScale = new Vector3(1,1,1);
			}
			if(time < 1 && check == true){
				spduong.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icon;
				Instantiate(spduong,transform.GetChild(0).position,Quaternion.identity);
				transform.GetChild(0).transform.localScale = new Vector3(0,0,0);
				transform.GetChild(3).gameObject.SetActive(false);
				managerWareHouse.instance.tangduong();
				KinhNghiem.instance.tangexp(5);
				check = false;
				PlayerPrefs.DeleteKey("timesugar");
				PlayerPrefs.DeleteKey("timelivesugar");
			}
		}
	}
	private void OnTriggerEnter2D(Collider2D target) {
		if(time < 1){
			if(target.tag == "sugar"){
				// Requires mia above 1, so holding exactly 1 counts as too little input.
				if(managerNhaNongSan.instance.mia > 1){
					managerNhaNongSan.instance.giammia();
					time = 20;
					StartCoroutine(sxsugar());
					check = true;
					transform.GetChild(1).GetComponent<Animator>().enabled = true;
				}
				else{
					Instantiate(kdunguyenlieu,gameObject.transform.position,Quaternion.identity);
				}
			}
		}
	}

	IEnumerator hientime()
	{
		dialogtime.SetActive(true);
		yield return new WaitForSeconds(2);
		dialogtime.SetActive(false);
	}

	IEnumerator sxsugar()
	{
		yield return new WaitForSeconds(1);
		// Both keys are rewritten every tick, so a restart resumes from the last saved second.
		PlayerPrefs.SetInt("timelivesugar",time);
		PlayerPrefs.SetInt("timesugar",(int)(System.DateTime.UtcNow - new System.DateTime(2020, 1, 1)).TotalSeconds);
		time--;
		// Example: time 75 shows 1 and 15; integer division has already floored the value.
		min.text = Mathf.FloorToInt(time/60).ToString();
		sec.text = Mathf.FloorToInt(time%60).ToString();
		// Each tick starts a new coroutine for the next tick.
		if(time > 0){
			StartCoroutine(sxsugar());
		}
		
		if(time < 1){
			// Ready state: child 0 at half scale, animation stopped, child 3 shown; collecting
			// hides children 0 and 3 again.
			transform.GetChild(0).transform.localScale = new Vector3(0.5f,0.5f,0.5f);
			transform.GetChild(1).GetComponent<Animator>().enabled = false;
			transform.GetChild(3).gameObject.SetActive(true);
		}
	}

	private void OnTriggerExit2D(Collider2D target) {
		if(target.gameObject.layer == 8){
			transform.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
			check1 = false;
			
		}
	}




	/// <summary>
	/// Tints the sprite red while a layer-8 collider overlaps it; OnTriggerExit2D restores white.
	/// </summary>
	private void OnTriggerStay2D(Collider2D target) {
		if(target.gameObject.layer == 8){
			transform.GetComponent<SpriteRenderer>().color = new Color32(255,120,120,255);
			check1 = true;
			
		}
	}
}
