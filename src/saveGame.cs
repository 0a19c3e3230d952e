/*
 * Rebuilds the saved farm layout from PlayerPrefs when the scene loads. On first run, Awake writes
 * default pairs of current and maximum counts. On later runs, it destroys the scene objects whose
 * names were stored under the "cay" keys. Start then re-creates placed trees, pens and buildings
 * from keys built as prefix + i + j, where i is a category and j runs from 0 up to the matching
 * saved counter. Each rebuilt object gets sorting components and a movement component that stores
 * its i and j. Start reads prefabs from the mangCayAnQua, mangChuong and mangIconShop instances,
 * so those must already be assigned.
 */
using UnityEngine;

public class saveGame : MonoBehaviour {
	/// <summary>
	/// Saved upper bound for the j index of the tree loop, which runs up to and including this
	/// value.
	/// </summary>
	public int dem;
	
	/// <summary>
	/// Saved upper bound, inclusive, for the j index of the pen loop.
	/// </summary>
	public int demchuong;
	
	/// <summary>
	/// Saved upper bound, inclusive, for the j index of the building loop.
	/// </summary>
	public int demnha;

	public int demcayrung;
	private void Awake()
	{
		// Each pair is written only when its first key is absent, so an existing save keeps its
		// values.
		if(PlayerPrefs.HasKey("tongdat") == false){
			PlayerPrefs.SetInt("tongdatmax",6);
			PlayerPrefs.SetInt("tongdat",6);
		}
		if(PlayerPrefs.HasKey("tongmayxay") == false){
			PlayerPrefs.SetInt("tongmayxay",0);
			PlayerPrefs.SetInt("tongmayxaymax",1);
			
		}
		if(PlayerPrefs.HasKey("tongbake") == false){
			PlayerPrefs.SetInt("tongbake",0);
			PlayerPrefs.SetInt("tongbakemax",1);
		}
		if(PlayerPrefs.HasKey("nhamaysua") == false){
			PlayerPrefs.SetInt("nhamaysua",0);
			PlayerPrefs.SetInt("nhamaysuamax",1);
		}
		if(PlayerPrefs.HasKey("tongmaynuong") == false){
			PlayerPrefs.SetInt("tongmaynuong",0);
			PlayerPrefs.SetInt("tongmaynuongmax",1);
		}
		// When the key exists, its value is the number of "cay"+i name keys, and each object named
		// by one of them is destroyed.
		if(PlayerPrefs.HasKey("demcayrung")==false){
			PlayerPrefs.SetInt("demcayrung",0);
		}
		else{
			for (int i = 0; i < PlayerPrefs.GetInt("demcayrung"); i++)
			{
				Destroy(GameObject.Find(PlayerPrefs.GetString("cay" + i.ToString())));
			}
		}
	}
	// Use this for initialization
	void Start () {
		// Any exception from the ad call is swallowed, so restoring the layout still runs.
		try
		{
			MyAdvertisement.ShowFullNormal();
		}
		catch
		{
			
		}
		if(PlayerPrefs.HasKey("dem") == false){
			dem = 0;
			PlayerPrefs.SetInt("dem",dem);
		}
		else{
			dem = PlayerPrefs.GetInt("dem");
		}
		// Key example: for i=1 and j=2, the prefab index is read from "idcayanqua12" and the
		// position from "xcayanqua12" and "ycayanqua12"; missing combinations are skipped.
		for(int i = 0;i<3;i++){
			for(int j = 0;j<=dem;j++){
				if(PlayerPrefs.HasKey("idcayanqua" +i.ToString() + j.ToString()) == true){
					GameObject cay = Instantiate(mangCayAnQua.instance.cay[PlayerPrefs.GetInt("idcayanqua" +i.ToString() + j.ToString())],new Vector3(PlayerPrefs.GetFloat("xcayanqua" +i.ToString() + j.ToString()),PlayerPrefs.GetFloat("ycayanqua" +i.ToString() + j.ToString()),0),Quaternion.identity);
					cay.name = "cay" + j.ToString();
					// The sorting layer is set before setOder is added because setOder computes
					// its sortingOrder in Awake, which runs during AddComponent.
					cay.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
					cay.AddComponent<setOder>();
					cay.GetComponent<DichuyenCayTrong>().i = i;
					cay.GetComponent<DichuyenCayTrong>().j = j;
					cay.transform.position = new Vector3(PlayerPrefs.GetFloat("xcayanqua" +i.ToString() + j.ToString()),PlayerPrefs.GetFloat("ycayanqua" +i.ToString() + j.ToString()),0);
				}
			}
		}

		if(PlayerPrefs.HasKey("demchuong") == false){
			demchuong = 0;
			PlayerPrefs.SetInt("demchuong",demchuong);
		}
		else{
			demchuong = PlayerPrefs.GetInt("demchuong");
		}
		// Pen categories use i from 5 through 9 inclusive.
		for(int i = 5;i<=9;i++){
			for(int j = 0;j<=demchuong;j++){
				if(PlayerPrefs.HasKey("idchuong" +i.ToString() + j.ToString()) == true){
					GameObject chuong = Instantiate(mangChuong.instance.chuong[PlayerPrefs.GetInt("idchuong" +i.ToString() + j.ToString())],new Vector3(PlayerPrefs.GetFloat("xchuong" +i.ToString() + j.ToString()),PlayerPrefs.GetFloat("ychuong" +i.ToString() + j.ToString()),0),Quaternion.identity);
					// Children 4 and 5 of the pen each have their own SpriteRenderer, and each
					// gets the layer and setOder; the pen root gets neither.
					chuong.transform.GetChild(4).GetComponent<SpriteRenderer>().sortingLayerName = "Default";
					chuong.transform.GetChild(5).GetComponent<SpriteRenderer>().sortingLayerName = "Default";
					chuong.transform.GetChild(4).gameObject.AddComponent<setOder>();
					chuong.transform.GetChild(5).gameObject.AddComponent<setOder>();
					chuong.AddComponent<Dichuyenchuong>();
					chuong.GetComponent<Dichuyenchuong>().i = i;
					chuong.GetComponent<Dichuyenchuong>().j = j;
					chuong.transform.position = new Vector3(PlayerPrefs.GetFloat("xchuong" +i.ToString() + j.ToString()),PlayerPrefs.GetFloat("ychuong" +i.ToString() + j.ToString()),0);
				}
			}
		}

		if(PlayerPrefs.HasKey("demnha") == false){
			demnha = 0;
			PlayerPrefs.SetInt("demnha",demnha);
		}
		else{
			demnha = PlayerPrefs.GetInt("demnha");
		}
		// Buildings use ten categories, i from 0 to 9, and some categories get extra setup below.
		for(int i = 0;i<10;i++){
			for(int j = 0;j<=demnha;j++){
				if(PlayerPrefs.HasKey("idnha" +i.ToString() + j.ToString()) == true){
					GameObject nha = Instantiate(mangIconShop.instance.obHouse[PlayerPrefs.GetInt("idnha" +i.ToString() + j.ToString())],new Vector3(PlayerPrefs.GetFloat("xnha" +i.ToString() + j.ToString()),PlayerPrefs.GetFloat("ynha" +i.ToString() + j.ToString()),0),Quaternion.identity);
					nha.AddComponent<setOder>();
					nha.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
					nha.AddComponent<DiChuyenOb>();
					nha.GetComponent<DiChuyenOb>().i = i;
					nha.GetComponent<DiChuyenOb>().j = j;
					nha.transform.position = new Vector3(PlayerPrefs.GetFloat("xnha" +i.ToString() + j.ToString()),PlayerPrefs.GetFloat("ynha" +i.ToString() + j.ToString()),0);
					// i=0, j=4 gives the name "odat04"; i=1 sets id 3 and sorts its first two
					// children; i=2 gets the name "bake2"+j and id 0; i=3 and i=7 are only
					// renamed; other categories keep the clone name.
					if(i == 0){
						nha.name = "odat" + i.ToString() + j.ToString();
					}
					if(i == 1){
						nha.GetComponent<DiChuyenOb>().id = 3;
						// setoderNongSan reads the parent's sortingOrder in its Start, after the
						// parent's setOder has already set it in Awake.
						nha.transform.GetChild(0).gameObject.AddComponent<setoderNongSan>();
						nha.transform.GetChild(1).gameObject.AddComponent<setoderNongSan>();
					}
					if(i == 2){
						nha.name = "bake2" + j.ToString();
						nha.GetComponent<DiChuyenOb>().id = 0;
					}
					if(i == 3){
						nha.name = "milkfactory3" + j.ToString();
					}
					if(i == 7){
						nha.name = "maynuong7" + j.ToString();
					}
					
				}
			}
		}

	}
}
