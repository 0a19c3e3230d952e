/*
 * Makes one dairy item selectable for a trade. Every frame, Update sets check when
 * managerNhaNongSan holds more than one of the item picked by id (0 milk, 1 applemilk, 2
 * peachmilk, 3 cheese), and shows child 0 when it does not. A pointer press while check is set and
 * timeTrade.instance.timelive is below 1 saves setid 11, 12, 13 or 14 and puts the item's sprite
 * into item1. A setid other than 100 is what lets timeTrade's btntrade go ahead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class tradingMilk : MonoBehaviour,IPointerDownHandler{
	public static tradingMilk instance;
	public Image item1;
	public Image item2;
	public Sprite cheese;
	public Sprite milk;
	public Sprite applemilk;
	public Sprite peachmilk;
	public int id;
	public int index;
	public bool check;
	public GameObject hien;
	
	// Use this for initialization
	private void Awake()
	{
		instance = this;
	}

	IEnumerator gd()
	{
		hien.SetActive(true);
		yield return new WaitForSeconds(1);
		hien.SetActive(false);
	}

	private void Update()
	{
		// index is reset to 10 every frame and is not read anywhere in this class.
		index = 10;
		if(id == 0){
			
			// The count must be above 1, so holding exactly one item leaves the button locked with
			// child 0 shown.
			if(managerNhaNongSan.instance.milk > 1){
				transform.GetChild(0).gameObject.SetActive(false);
				check = true;
			}
			else{
				check = false;
				transform.GetChild(0).gameObject.SetActive(true);
			}
		}if(id == 1){
			if(managerNhaNongSan.instance.applemilk > 1){
				
				check = true;
				transform.GetChild(0).gameObject.SetActive(false);
			}
			else{
				check = false;
				transform.GetChild(0).gameObject.SetActive(true);
			}
		}
		if(id == 2){
			
			if(managerNhaNongSan.instance.peachmilk > 1){
				
				
				check = true;
				transform.GetChild(0).gameObject.SetActive(false);
			}
			else{
				check = false;
				transform.GetChild(0).gameObject.SetActive(true);
			}
		}
		if(id == 3){
			
			if(managerNhaNongSan.instance.cheese > 1){
				
				
				check = true;
				transform.GetChild(0).gameObject.SetActive(false);
			}
			else{
				check = false;
				transform.GetChild(0).gameObject.SetActive(true);
			}
		}
	}
	
	public void OnPointerDown(PointerEventData eventData)
	{
		// Both conditions must hold: enough stock, and a timeTrade cooldown that is over or was
		// never started.
		if(check && timeTrade.instance.timelive < 1){
			if(id == 0){
				PlayerPrefs.SetInt("setid",11);
				item1.GetComponent<Image>().sprite = milk;
			}
			if(id == 1){
				PlayerPrefs.SetInt("setid",12);
				item1.GetComponent<Image>().sprite = applemilk;
			}
			if(id == 2){
				PlayerPrefs.SetInt("setid",13);
				item1.GetComponent<Image>().sprite = peachmilk;
			}
			if(id == 3){
				PlayerPrefs.SetInt("setid",14);
				item1.GetComponent<Image>().sprite = cheese;
			}
			
			// Full alpha makes item1 visible whatever transparency it had before.
			item1.GetComponent<Image>().color = new Color32(255,255,255,255);
		}
	}
}
