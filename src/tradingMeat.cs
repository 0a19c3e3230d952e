/*
 * Makes one meat item selectable for a trade. Every frame, Update sets check when
 * managerNhaNongSan holds more than one of the item picked by id (0 grillpig, 1 toastduck, 2
 * grillsheep), and shows child 0 when it does not. A pointer press while check is set and the
 * timeTrade cooldown has ended saves setid 8, 9 or 10 and shows the item's sprite in item1. A
 * setid other than 100 is what lets timeTrade's btntrade go ahead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class tradingMeat : MonoBehaviour,IPointerDownHandler {
	public static tradingMeat instance;
	public Image item1;
	public Image item2;
	public Sprite grillpig;
	public Sprite grillsheep;
	public Sprite grillduck;
	public int id;
	public int index;
	public bool check;
	public GameObject hien;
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
		// index is reset to 10 every frame; in this code it is only logged.
		index = 10;
		if(id == 0){
			
			if(managerNhaNongSan.instance.grillpig > 1){
				transform.GetChild(0).gameObject.SetActive(false);
				check = true;
			}
			else{
				check = false;
				transform.GetChild(0).gameObject.SetActive(true);
			}
		}if(id == 1){
			if(managerNhaNongSan.instance.toastduck > 1){
				
				check = true;
				transform.GetChild(0).gameObject.SetActive(false);
			}
			else{
				check = false;
				transform.GetChild(0).gameObject.SetActive(true);
			}
		}
		if(id == 2){
			
			if(managerNhaNongSan.instance.grillsheep > 1){
				
				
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
		// Pressing an item with a count of 1 or 0 does nothing, because check needs more than one.
		if(check && timeTrade.instance.timelive < 1){
			Debug.Log(index);
			if(id == 0){
				PlayerPrefs.SetInt("setid",8);
				item1.GetComponent<Image>().sprite = grillpig;
			}
			if(id == 1){
				PlayerPrefs.SetInt("setid",9);
				item1.GetComponent<Image>().sprite = grillduck;
			}
			if(id == 2){
				PlayerPrefs.SetInt("setid",10);
				item1.GetComponent<Image>().sprite = grillsheep;
			}
			item1.GetComponent<Image>().color = new Color32(255,255,255,255);
		}
	}
}
