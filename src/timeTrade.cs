/*
 * Drives a timed trade slot. Start picks a random icon index, saves it under "index", and sets
 * "setid" to 100, which btntrade refuses. Once another component saves a different setid, btntrade
 * grants the good matching the index through managerNhaNongSan and starts a 120-second cooldown.
 * demnguoc counts down once a second and keeps the icon transparent meanwhile. At zero it picks a
 * new index and shows the icon again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class timeTrade : MonoBehaviour {
	public static timeTrade instance;
	public int  timelive,index,tongtime;
	public Text min;
	public Text sec;
	public GameObject dialogtime,hien;
	private void Awake()
	{
		instance = this;
	}
	// Use this for initialization
	void Start () {
		gameObject.GetComponent<Image>().color = new Color32(255,255,255,255);
		PlayerPrefs.SetInt("setid",100);
		// Relies on mangTrade.instance, which mangTrade assigns in its Awake.
		index = Random.Range(0,mangTrade.instance.icon.Length);
		PlayerPrefs.SetInt("index",index);
		gameObject.GetComponent<Image>().sprite = mangTrade.instance.icon[index];
	}
	
	IEnumerator gd()
	{
		hien.SetActive(true);
		yield return new WaitForSeconds(1);
		hien.SetActive(false);
	}

	public void btntrade()
	{
		// Only index values 0 through 5 grant a good. Afterwards index is saved as 10, which
		// matches none of the branches.
		if(timelive < 1 && PlayerPrefs.GetInt("setid") != 100){
			if(PlayerPrefs.GetInt("index") == 0){
				managerNhaNongSan.instance.tangot();
			}
			if(PlayerPrefs.GetInt("index") == 1){
				managerNhaNongSan.instance.tangrau();
			}
			if(PlayerPrefs.GetInt("index") == 2){
				managerNhaNongSan.instance.tangtuongot();
			}
			if(PlayerPrefs.GetInt("index") == 3){
				managerNhaNongSan.instance.tangnam();
			}
			if(PlayerPrefs.GetInt("index") == 4){
				managerNhaNongSan.instance.tanghanh();
			}
			if(PlayerPrefs.GetInt("index") == 5){
				managerNhaNongSan.instance.tangtom();
			}
			timelive = 120;
			tongtime = 120;
			StartCoroutine(demnguoc());
			StartCoroutine(gd());
			dialogtime.transform.localScale = new Vector3(1,1,1);
			PlayerPrefs.SetInt("index",10);
		}
	}

	IEnumerator demnguoc()
	{
		gameObject.GetComponent<Image>().color = new Color32(255,255,255,0);
		yield return new WaitForSeconds(1);
		// The text shows the value before the decrement: at 120 it reads 2 and 0, and the last
		// tick shows 0 and 1.
		min.text = Mathf.FloorToInt(timelive/60).ToString();
		sec.text = Mathf.FloorToInt(timelive%60).ToString();
		timelive --;
		if(timelive > 0){
			StartCoroutine(demnguoc());
		}
		if(timelive <1){
			// Random.Range with integer bounds excludes the upper bound, so every icon can be
			// picked.
			index = Random.Range(0,mangTrade.instance.icon.Length);
			gameObject.GetComponent<Image>().sprite = mangTrade.instance.icon[index];
			PlayerPrefs.SetInt("index",index);
			dialogtime.transform.localScale = Vector3.zero;
			gameObject.GetComponent<Image>().color = new Color32(255,255,255,255);
		}
	}
}
