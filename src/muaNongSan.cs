/*
 * Seed shop button: a press buys ten seeds of the crop picked by i, if the player's "kinhnghiem"
 * experience and Gold's balance both reach that crop's thresholds. A purchase deducts the gold,
 * adds to the matching managerHatGiong counter and refreshes it, shows the price in the gold text,
 * dims the button briefly and spawns a copy of hg at vitri showing the crop's sprite. Too little
 * gold spawns kdutien instead; too little experience does nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
public class muaNongSan : MonoBehaviour, IPointerDownHandler {
	public static muaNongSan instance;
	/// <summary>
	/// Crop index 0 to 5; any other value makes a press do nothing.
	/// </summary>
	public int i;
	public Text gold;
	public GameObject hg;
	public GameObject kdutien;
	public GameObject vitri;
	public Sprite lua;
	public Sprite ngo;
	public Sprite dua;
	public Sprite khoai;
	public Sprite mia;
	public Sprite cachua;
	public void Awake () {
		instance = this;
	}

	/// <summary>
	/// Sets the button's alpha to 80 of 255 for 0.1 seconds, then restores it to fully opaque.
	/// </summary>
	IEnumerator hieuung()
	{
		transform.GetComponent<Image>().color = new Color32 (255, 255, 255, 80);
		yield return new WaitForSeconds (0.1f);
		transform.GetComponent<Image>().color = new Color32 (255, 255, 255, 255);
	}

	public void OnPointerDown(PointerEventData eventData){
		// Thresholds by i, as experience/cost: 0 none/50, 1 100/70, 2 550/100, 3 920/120, 4
		// 1890/150, 5 2490/180. For i above 0 the experience check sits in the outer condition, so
		// below it both the gold check and kdutien are skipped.
		if (i == 0) {
			if (Gold.instance.tongvang >= 50) {
				gold.text = "-50";
				Gold.instance.giamvang (50);
				managerHatGiong.instance.lua += 10;
				managerHatGiong.instance.CountLua ();
				StartCoroutine (hieuung ());
				// The sprite is set on hg itself before Instantiate, so the spawned copy carries
				// it and hg keeps it until the next purchase.
				hg.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = lua;
				Instantiate (hg, vitri.transform.position, Quaternion.identity);
			}
			else {
				// Spawns kdutien at a fixed world position, whatever the button's own place.
				Instantiate (kdutien, new Vector3(0.7f,-2.71f,0), Quaternion.identity);
			}
		}
		if (i == 1 && PlayerPrefs.GetInt ("kinhnghiem") >= 100) {
			if (Gold.instance.tongvang >= 70) {
				gold.text = "-70";
				Gold.instance.giamvang (70);
				managerHatGiong.instance.ngo += 10;
				managerHatGiong.instance.CountNgo ();
				StartCoroutine (hieuung ());
				hg.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ngo;
				Instantiate (hg, vitri.transform.position, Quaternion.identity);
			}
			else {
				Instantiate (kdutien, new Vector3(0.7f,-2.71f,0), Quaternion.identity);
			}
		}
		if (i == 2 && PlayerPrefs.GetInt ("kinhnghiem") >= 550) {
			if (Gold.instance.tongvang >= 100) {
				gold.text = "-100";
				Gold.instance.giamvang (100);
				managerHatGiong.instance.dua += 10;
				managerHatGiong.instance.CountDua ();
				StartCoroutine (hieuung ());
				hg.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = dua;
				Instantiate (hg, vitri.transform.position, Quaternion.identity);
			}
			else {
				Instantiate (kdutien, new Vector3(0.7f,-2.71f,0), Quaternion.identity);
			}
		}
		if (i == 3 && PlayerPrefs.GetInt ("kinhnghiem") >= 920) {
			if (Gold.instance.tongvang >= 120) {
				gold.text = "-120";
				Gold.instance.giamvang (120);
				managerHatGiong.instance.khoai += 10;
				managerHatGiong.instance.CountKhoai ();
				StartCoroutine (hieuung ());
				hg.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = khoai;
				Instantiate (hg, vitri.transform.position, Quaternion.identity);
			}
			else {
				Instantiate (kdutien, new Vector3(0.7f,-2.71f,0), Quaternion.identity);
			}
		}
		if (i == 4 && PlayerPrefs.GetInt ("kinhnghiem") >= 1890) {
			if (Gold.instance.tongvang >= 150) {
				gold.text = "-150";
				Gold.instance.giamvang (150);
				managerHatGiong.instance.mia += 10;
				managerHatGiong.instance.CountMia ();
				StartCoroutine (hieuung ());
				hg.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mia;
				Instantiate (hg, vitri.transform.position, Quaternion.identity);
			}
			else {
				Instantiate (kdutien, new Vector3(0.7f,-2.71f,0), Quaternion.identity);
			}
		}
		if (i == 5 && PlayerPrefs.GetInt ("kinhnghiem") >= 2490) {
			if (Gold.instance.tongvang >= 180) {
				gold.text = "-180";
				Gold.instance.giamvang (180);
				managerHatGiong.instance.cachua += 10;
				managerHatGiong.instance.CountCachua ();
				StartCoroutine (hieuung ());
				hg.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = cachua;
				Instantiate (hg, vitri.transform.position, Quaternion.identity);
			}
			else {
				Instantiate (kdutien, new Vector3(0.7f,-2.71f, 0), Quaternion.identity);
			}
		}

	}
}
