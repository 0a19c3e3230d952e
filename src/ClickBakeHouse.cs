/*
 * Runs one bakery building whose recipe is chosen by dropping a tagged object onto it.
 * OnTriggerEnter2D checks and spends ingredients, stores the recipe id (1 to 8) and starts
 * thoigiannau. That coroutine ticks once a second, writes the remaining seconds and a UTC
 * timestamp under keys suffixed with the object's name, and reveals the finished goods as the
 * count runs down. OnMouseDown then spawns the item at index id - 1 of mangBanh.instance.banh,
 * credits the shared store and clears the keys and id. Start rebuilds an unfinished or uncollected
 * bake from those keys, so each named building keeps its own state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class ClickBakeHouse : MonoBehaviour {
    public static ClickBakeHouse instance;
    public GameObject dialogbake, dialogtime;
    public GameObject spBake;
    /// <summary>
    /// Seconds left in the current bake; 0 or less when idle or finished.
    /// </summary>
    public int timenau;
    public Text min, sec;
    public SpriteRenderer spr;
    /// <summary>
    /// Recipe in the oven, from 1 to 8, or 0 when the oven is free; it indexes banh as id - 1.
    /// </summary>
    public int id;
    public bool check;
    public GameObject kdunguyenlieu;
    public Sprite bread, longbread, roundbread, squarebread, applepie, cookies, cupcake, pancake;

    public Vector3 vt1, vt2;
    // Use this for initialization
    void Start () {
        instance = this;
        // Found by name, so every bakery shares the single scene object called "dialogBake".
        dialogbake = GameObject.Find("dialogBake");
        id = 0;
        timenau = 0;
        // The id key is written when a bake starts, and the time key is written one second later.
        // All three keys are deleted together on collection, so a present time key means a stored
        // id from 1 to 8.
        if (PlayerPrefs.HasKey("timebake" + gameObject.name)) {
            id = PlayerPrefs.GetInt("idbake"+gameObject.name);
            // Remaining time is the saved seconds minus the seconds since the saved stamp. For
            // example, 300 saved 120 seconds ago resumes at 180; a long absence gives 0 or less,
            // which the next tick treats as done.
            timenau = PlayerPrefs.GetInt("timelivebake" + gameObject.name) - ((int)(System.DateTime.UtcNow - new System.DateTime(2020, 1, 1)).TotalSeconds - PlayerPrefs.GetInt("timebake" + gameObject.name));
            if (timenau > 0) {
                // Child 3 is the in-progress indicator and is shown only while time remains.
                transform.GetChild(3).gameObject.SetActive(true);
            }
            transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = mangBanh.instance.banh[id - 1];
            spr.sprite = mangBanh.instance.banh[id - 1];
            // Runs even for a finished bake: one tick saves the state and reveals the goods.
            StartCoroutine(thoigiannau());
        }
    }
    /// <summary>
    /// Spends one diamond to finish a bake. Setting 1 lets the running thoigiannau end on its next
    /// tick, and the timenau &gt; 1 check spends nothing on a finished bake or one with a second
    /// left.
    /// </summary>
    public void clickdiamon()
    {
        if (Gold.instance.tongkimcuong > 0 && timenau > 1)
        {
            Gold.instance.giamkimcuong(1);
            timenau = 1;
        }
    }

    void OnMouseDown() {
        
        // These three checks are separate ifs, not else-linked: a busy oven shows the time dialog,
        // an idle one opens the recipe dialog, and a finished one is collected.
        if (timenau > 0)
        {
            StartCoroutine(hientime());
        }
        if (timenau < 1 && id == 0)
        {
            
            Vector3 vet = gameObject.transform.position;
            // Only x and y follow the building; the dialog keeps its own z.
            vet.z = dialogbake.transform.position.z;
            dialogbake.transform.position = vet;
            // The dialog is shown by scaling it to 1 rather than by activating it.
            dialogbake.transform.localScale = new Vector3(1, 1, 1);
        }
        // Collection needs the bake done (timenau below 1), a recipe set, and room in the shared
        // store against the "tongnongsan" limit. If the store is full, nothing happens and the
        // goods stay.
        if (timenau < 1 && id != 0 && managerNhaNongSan.instance.tong < PlayerPrefs.GetInt("tongnongsan"))
        {
            // Each id calls its own manager counter method. Otherwise the branches match: 5
            // experience and a spawned copy of spBake whose sprite is set on the template first.
            if (id == 1)
            {
                KinhNghiem.instance.tangexp(5);
                managerNhaNongSan.instance.tangbanhmi1();
                spBake.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mangBanh.instance.banh[0];
                Instantiate(spBake, gameObject.transform.position, Quaternion.identity);
            }
            if (id == 2)
            {
                KinhNghiem.instance.tangexp(5);
                managerNhaNongSan.instance.tangbanhmi2();
                spBake.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mangBanh.instance.banh[1];
                Instantiate(spBake, gameObject.transform.position, Quaternion.identity);
            }
            if (id == 3)
            {
                KinhNghiem.instance.tangexp(5);
                managerNhaNongSan.instance.tangbanhmi3();
                spBake.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mangBanh.instance.banh[2];
                Instantiate(spBake, gameObject.transform.position, Quaternion.identity);
            }
            if (id == 4)
            {
                KinhNghiem.instance.tangexp(5);
                managerNhaNongSan.instance.tangbanhmi4();
                spBake.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mangBanh.instance.banh[3];
                Instantiate(spBake, gameObject.transform.position, Quaternion.identity);
            }
            if (id == 5)
            {
                KinhNghiem.instance.tangexp(5);
                managerNhaNongSan.instance.tangapplepie();
                spBake.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mangBanh.instance.banh[4];
                Instantiate(spBake, gameObject.transform.position, Quaternion.identity);
                
            }
            if (id == 6)
            {
                KinhNghiem.instance.tangexp(5);
                managerNhaNongSan.instance.tangcookies();
                spBake.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mangBanh.instance.banh[5];
                Instantiate(spBake, gameObject.transform.position, Quaternion.identity);
            }
            if (id == 7)
            {
                KinhNghiem.instance.tangexp(5);
                managerNhaNongSan.instance.tangcupcake();
                spBake.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mangBanh.instance.banh[6];
                Instantiate(spBake, gameObject.transform.position, Quaternion.identity);
                
            }
            if (id == 8)
            {
                KinhNghiem.instance.tangexp(5);

                managerNhaNongSan.instance.tangpancake();
                spBake.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mangBanh.instance.banh[7];
                Instantiate(spBake, gameObject.transform.position, Quaternion.identity);
                
            }
            // Removing all three keys makes Start treat this building as idle on the next launch.
            PlayerPrefs.DeleteKey("idbake" + gameObject.name);
            PlayerPrefs.DeleteKey("timelivebake" + gameObject.name);
            PlayerPrefs.DeleteKey("timebake" + gameObject.name);
            id = 0;
            // Child 2 displays the item; it is hidden here by scale 0, and thoigiannau restores
            // scale 1 when the next bake finishes.
            transform.GetChild(2).transform.localScale = new Vector3(0, 0, 0);
            transform.GetChild(4).gameObject.SetActive(false);
        }
    }

    void OnTriggerEnter2D(Collider2D target)
    {
        // Only an idle, empty oven accepts a drop; drops on a busy oven are ignored.
        if (timenau < 1 && id == 0)
        {
            if (target.tag == "bread")
            {
                // Flour checks are "more than n - 1" for n spent bags: bread needs and takes 2,
                // long bread 3, round 4, square 5.
                if (managerWareHouse.instance.botmy > 1 )
                {
                    id = 1;
                    // The id is saved at once; the timestamp keys follow on the first tick.
                    PlayerPrefs.SetInt("idbake" + gameObject.name,id);
                    managerWareHouse.instance.giambotmy();
                    managerWareHouse.instance.giambotmy();
                    // Bake length is 100 seconds per recipe id, from 100 for bread up to 800 for
                    // pancake.
                    timenau = 100;
                    transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = mangBanh.instance.banh[0];
                    transform.GetChild(3).gameObject.SetActive(true);
                    spr.sprite = mangBanh.instance.banh[0];
                    StartCoroutine(thoigiannau());
                }
                else
                {
                    // With too few ingredients, the kdunguyenlieu object is spawned here and no
                    // bake starts.
                    Instantiate(kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
                }
            }
            if (target.tag == "longbread")
            {
                if (managerWareHouse.instance.botmy > 2)
                {
                    id = 2;
                    PlayerPrefs.SetInt("idbake" + gameObject.name, id);
                    managerWareHouse.instance.giambotmy();
                    managerWareHouse.instance.giambotmy();
                    managerWareHouse.instance.giambotmy();
                    transform.GetChild(3).gameObject.SetActive(true);
                    timenau = 200;
                    transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = mangBanh.instance.banh[1];
                    spr.sprite = mangBanh.instance.banh[1];
                    StartCoroutine(thoigiannau());
                }
                else
                {
                    Instantiate(kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
                }
            }
            if (target.tag == "roundbread")
            {
                if (managerWareHouse.instance.botmy > 3 )
                {
                    transform.GetChild(3).gameObject.SetActive(true);
                    id = 3;
                    PlayerPrefs.SetInt("idbake" + gameObject.name, id);
                    managerWareHouse.instance.giambotmy();
                    managerWareHouse.instance.giambotmy();
                    managerWareHouse.instance.giambotmy();
                    managerWareHouse.instance.giambotmy();
                    timenau = 300;
                    transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = mangBanh.instance.banh[2];
                    spr.sprite = mangBanh.instance.banh[2];
                    StartCoroutine(thoigiannau());
                }
                else
                {
                    Instantiate(kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
                }
            }
            if (target.tag == "squarebread" )
            {
                if (managerWareHouse.instance.botmy > 4 )
                {
                    transform.GetChild(3).gameObject.SetActive(true);
                    id = 4;
                    PlayerPrefs.SetInt("idbake" + gameObject.name, id);
                    managerWareHouse.instance.giambotmy();
                    managerWareHouse.instance.giambotmy();
                    managerWareHouse.instance.giambotmy();
                    managerWareHouse.instance.giambotmy();
                    managerWareHouse.instance.giambotmy();
                    timenau = 400;
                    transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = mangBanh.instance.banh[3];
                    spr.sprite = mangBanh.instance.banh[3];
                    StartCoroutine(thoigiannau());
                }
                else
                {
                    Instantiate(kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
                }
            }
            if (target.tag == "applepie" )
            {
                // Apple pie needs sugar and more than two tao, then calls giamduong once and
                // giamtao three times.
                if (managerWareHouse.instance.sugar > 0 && managerNhaNongSan.instance.tao > 2)
                {
                    transform.GetChild(3).gameObject.SetActive(true);
                    id = 5;
                    PlayerPrefs.SetInt("idbake" + gameObject.name, id);
                    managerWareHouse.instance.giamduong();
                    managerNhaNongSan.instance.giamtao();
                    managerNhaNongSan.instance.giamtao();
                    managerNhaNongSan.instance.giamtao();
                    transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = mangBanh.instance.banh[4];
                    spr.sprite = mangBanh.instance.banh[4];
                    timenau = 500;
                    StartCoroutine(thoigiannau());
                }
                else
                {
                    Instantiate(kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
                }
            }
            if (target.tag == "cookies" )
            {
                if (managerNhaNongSan.instance.khoai > 2 && managerWareHouse.instance.sugar > 0)
                {
                    transform.GetChild(3).gameObject.SetActive(true);
                    id = 6;
                    PlayerPrefs.SetInt("idbake" + gameObject.name, id);
                    managerWareHouse.instance.giamduong();
                    // khoai is decremented directly here and giamkamkhoai is also called below.
                    managerNhaNongSan.instance.khoai--;
                    managerNhaNongSan.instance.giamkhoai();
                    transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = mangBanh.instance.banh[5];
                    spr.sprite = mangBanh.instance.banh[5];
                    timenau = 600;
                    StartCoroutine(thoigiannau());
                }
                else
                {
                    Instantiate(kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
                }
            }
            if (target.tag == "cupcake" )
            {
                if (managerNhaNongSan.instance.egg > 2 && managerWareHouse.instance.botmy > 1)
                {
                    transform.GetChild(3).gameObject.SetActive(true);
                    id = 7;
                    PlayerPrefs.SetInt("idbake" + gameObject.name, id);
                    managerWareHouse.instance.giambotmy();
                    managerWareHouse.instance.giambotmy();
                    // Same pattern as cookies: egg is decremented directly and giamegg is also
                    // called.
                    managerNhaNongSan.instance.egg--;
                    managerNhaNongSan.instance.giamegg();
                    transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = mangBanh.instance.banh[6];
                    spr.sprite = mangBanh.instance.banh[6];
                    timenau = 700;
                    StartCoroutine(thoigiannau());
                }
                else
                {
                    Instantiate(kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
                }
            }
            if (target.tag == "pancake" )
            {
                // Pancake needs more than one matong2 and more than one botmy, then calls each
                // reducing method twice.
                if (managerNhaNongSan.instance.matong2 > 1 && managerWareHouse.instance.botmy > 1)
                {
                    transform.GetChild(3).gameObject.SetActive(true);
                    id = 8;
                    PlayerPrefs.SetInt("idbake" + gameObject.name, id);
                    managerWareHouse.instance.giambotmy();
                    managerWareHouse.instance.giambotmy();
                    managerNhaNongSan.instance.giammatong2();
                    managerNhaNongSan.instance.giammatong2();
                    transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = mangBanh.instance.banh[7];
                    spr.sprite = mangBanh.instance.banh[7];
                    timenau = 800;
                    StartCoroutine(thoigiannau());
                }
                else
                {
                    Instantiate(kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
                }
            }
        }
        
    }
    /// <summary>
    /// A one-second tick that restarts itself while time remains. Only one chain should run at a
    /// time, because each chain decrements timenau on its own.
    /// </summary>
    IEnumerator thoigiannau() {
        yield return new WaitForSeconds(1f);
        // Saving on every tick means a quit loses at most about one second of progress.
        PlayerPrefs.SetInt("timelivebake" + gameObject.name, timenau);
        PlayerPrefs.SetInt("timebake" + gameObject.name, (int)(System.DateTime.UtcNow - new System.DateTime(2020, 1, 1)).TotalSeconds); 
        // The labels show the value before the decrement; for example, 125 shows 2 and 5.
        min.text = Mathf.FloorToInt(timenau / 60).ToString();
        sec.text = Mathf.FloorToInt(timenau % 60).ToString();
        timenau--;
        // Checked after the decrement. From 2, the tick shows 0 and 2, drops to 1 and reveals the
        // goods. The next tick shows 0 and 1, drops to 0 and ends the chain, and only then does
        // OnMouseDown allow collection.
        if (timenau < 2 )
        {
            transform.GetChild(3).gameObject.SetActive(false);
            transform.GetChild(2).transform.localScale = new Vector3(1, 1, 1);
            transform.GetChild(4).gameObject.SetActive(true);
        }
        if (timenau > 0) {
            StartCoroutine(thoigiannau());
        }
    }
    /// <summary>
    /// Shows the time dialog for two seconds, then hides it.
    /// </summary>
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
            check = false;
        }
    }

    /// <summary>
    /// While overlapping a layer-8 collider, the building is tinted red and check is true;
    /// OnTriggerExit2D resets both.
    /// </summary>
    void OnTriggerStay2D(Collider2D target)
    {
        if (target.gameObject.layer == 8)
        {
            transform.GetComponent<SpriteRenderer>().color = new Color32(255, 120, 120, 255);
            check = true;
        }
    }

}
