/*
 * Runs the quit confirmation dialog. Start sets the prompt text from the system language, hien
 * opens the dialog over the nenden backdrop, and btnno closes both. btnyes shows an ad, replaces
 * the dialog with the tks panel and quits the app after one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class thoatGame : MonoBehaviour {
	public GameObject dialog;
	public GameObject tks;
	void Start () {
		if(Application.systemLanguage == SystemLanguage.Vietnamese){
			transform.GetChild(0).GetComponent<Text>().text = "Bạn có muốn thoát game?";
		}
		else{
			transform.GetChild(0).GetComponent<Text>().text = "Do you want to quit the game?";
		}
	}

	public void hien()
	{
		dialog.SetActive(true);
		GameObject.Find("nenden").transform.localScale = new Vector3(1,1,1);
	}

    public void btnyes()
    {
		  Sound.instance.clickbtn();
		// Exceptions from the ad call are swallowed, so quitting still goes ahead.
		try
		{
			MyAdvertisement.ShowFullNormal();
		}
		catch
		{
			
		}
        dialog.transform.localScale = Vector3.zero;
		tks.SetActive(true);
		// Keeps nenden at full scale behind tks until the app quits.
		GameObject.Find("nenden").transform.localScale = new Vector3(1,1,1);
        StartCoroutine(thoat());
    }

    public void btnno()
    {
		  Sound.instance.clickbtn();
        dialog.SetActive(false);
		GameObject.Find("nenden").transform.localScale = Vector3.zero;
    }

	IEnumerator thoat()
	{
		yield return new WaitForSeconds(1);
		Application.Quit();
	}

}
