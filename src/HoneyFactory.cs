/*
 * Runs a timed process that calls giammatong1 when started and tangmatong2 when collected.
 * Dropping a "honey"-tagged object on an idle factory starts sxhoney. Each second it saves the
 * remaining seconds and a UTC timestamp, so Start can resume after a restart. check means a run is
 * in progress or waiting for collection, and check1 only tracks overlap with layer-8 objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
public class HoneyFactory : MonoBehaviour {
    public static HoneyFactory instance;
    public GameObject dialoghoney,sphoney,dialogtime,kdunguyenlieu;
    public int time;
    public Text min, sec;
    public bool check,check1;
    public Sprite honey;

    public Vector3 vt1, vt2;

    // Use this for initialization
    void Start () {
        instance = this;
        dialoghoney = GameObject.Find("dialogHoney");
        // Without saved keys, time keeps its serialized value and no tick starts.
        if (PlayerPrefs.HasKey("timehoney")) {
            // Example: 100 seconds saved with a stamp 40 seconds old resumes at 60; a long absence
            // gives 0 or less, ending on the first tick.
            time = PlayerPrefs.GetInt("timelivehoney") - ((int)(System.DateTime.UtcNow - new System.DateTime(2020, 1, 1)).TotalSeconds - PlayerPrefs.GetInt("timehoney"));
            check = true;
            StartCoroutine(sxhoney());
        }
    }
    public void clickdiamond()
    {
        if (Gold.instance.tongkimcuong > 0 && time > 1)
        {
            Gold.instance.giamkimcuong(1);
            time = 1;
        }
    }

    void OnMouseDown() {
        // Pointer position at press, compared on release to tell a tap from a drag.
        vt1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
    void OnMouseUp() {
        vt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // A move under 0.3 world units counts as a tap; a longer move does nothing here.
        if (Vector3.Distance(vt1, vt2) < 0.3) {
            if (time > 0)
            {
                StartCoroutine(hientime());
            }
            else
            {
				// Once the timer is done, this hides children 2 and 0 and opens dialoghoney over
				// the factory. The collect check below still runs on the same tap.
				Debug.Log (time);
                transform.GetChild(2).gameObject.SetActive(false);
                transform.GetChild(0).gameObject.SetActive(false);
                
                Vector3 vet = gameObject.transform.position;
                vet.z = dialoghoney.transform.position.z;
                dialoghoney.transform.position = vet;
                dialoghoney.transform.localScale = new Vector3(1, 1, 1);
            }
            // Collection needs a run marked by check, the timer at 0 or less, and room under the
            // "tongnongsan" limit.
            if (check && time < 1 && managerNhaNongSan.instance.tong < PlayerPrefs.GetInt("tongnongsan"))
            {

                sphoney.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = honey;
                Instantiate(sphoney, transform.GetChild(0).position, Quaternion.identity);
                // Deleting both keys keeps Start from restoring this finished run.
                PlayerPrefs.DeleteKey("timehoney");
                PlayerPrefs.DeleteKey("timelivehoney");
                KinhNghiem.instance.tangexp(5);
                managerNhaNongSan.instance.tangmatong2();
                check = false;
            }
        }
        
    }

    void OnTriggerEnter2D(Collider2D target) {
        if (time < 1 && !check)
        {
            if (target.tag == "honey")
            {
                // The drop needs more than one matong1, but giammatong1 is called once.
                if (managerNhaNongSan.instance.matong1 > 1)
                {
                    check = true;
                    managerNhaNongSan.instance.giammatong1();
                    time = 100;
                    StartCoroutine(sxhoney());
                }
                else
                {
                    Instantiate(kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
                }
            }

        }
    }
    IEnumerator sxhoney() {
        yield return new WaitForSeconds(1f);
        PlayerPrefs.SetInt("timelivehoney", time);
        PlayerPrefs.SetInt("timehoney", (int)(System.DateTime.UtcNow - new System.DateTime(2020, 1, 1)).TotalSeconds);
        min.text = Mathf.FloorToInt(time / 60).ToString();
        sec.text = Mathf.FloorToInt(time % 60).ToString();
        // The labels show the value before this decrement. Children 0 and 2 appear once the count
        // falls below 1, and the chain then stops.
        time--;
        if (time > 0) {
            StartCoroutine(sxhoney());
        }
        if (time < 1)
        {
            transform.GetChild(0).gameObject.SetActive(true);
            transform.GetChild(2).gameObject.SetActive(true);
        }
    }
    IEnumerator hientime() {
        dialogtime.SetActive(true);
        yield return new WaitForSeconds(2f);
        dialogtime.SetActive(false);
    }
    void OnTriggerExit2D(Collider2D target)
    {
        if (target.gameObject.layer == 8)
        {
            transform.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
            check1 = false;
        }
    }

    void OnTriggerStay2D(Collider2D target)
    {
        if (target.gameObject.layer == 8)
        {
            transform.GetComponent<SpriteRenderer>().color = new Color32(255, 120, 120, 255);
            check1 = true;
        }
    }

}
