/*
 * Runs one farm plot, which is empty while spr has no sprite. A released click opens the seed
 * dialog over an empty plot, flashes the time dialog over a growing one, or moves the Liem object
 * over a ready one. A crop-tagged collider entering an empty plot spends a seed and starts a
 * once-a-second growth chain. That chain saves the remaining time and a timestamp under name-keyed
 * PlayerPrefs entries, which Start uses to resume. A liem-tagged collider harvests a ripe plot
 * when storage has room.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
public class trongNongSan : MonoBehaviour
{
    /// <summary>
    /// Set by every plot's Awake, so it refers to the last plot to wake.
    /// </summary>
    public static trongNongSan instance;
    /// <summary>
    /// Counts down to 0 once per second. It can go negative when restored after a long absence.
    /// </summary>
    public int timeLive;//thhoi gian hthu hoach	
    /// <summary>
    /// Full duration for the crop, kept so the stage thresholds in nongSanLon stay fixed while
    /// timeLive falls.
    /// </summary>
    public int timeLon;
    /// <summary>
    /// 0 lua, 1 ngo, 2 dua, 3 khoai, 4 mia, 5 cachua, matching the trigger tags; it is also the
    /// index into the mangCayNongSan sprite arrays.
    /// </summary>
    public int id;//id cay nong san
    public SpriteRenderer spr;//hinh anh dat khi ko trong cay
    public GameObject dialoghg;
    public GameObject dialogtime;//giao dien thong bao 
    public Text min;//phut
    public Text sec;//giay
    public GameObject liem;
    public GameObject dialoghatgiong; //giao dien chon hat giong
    public SpriteRenderer hieuungseed; //render ra hat
    public Sprite lua;
    public Sprite ngo;
    public Sprite dua;
    public Sprite khoai;
    public Sprite mia;
    public Sprite cachua;
    public Sprite splua;
    public Sprite spngo;
    public Sprite spdua;
    public Sprite spkhoai;
    public Sprite spmia;
    public Sprite spcachua;
    /// <summary>
    /// True while a layer 8 collider overlaps the plot, which is tinted red during that time.
    /// </summary>
    public bool check1;
    public GameObject hieuunghg;
    public GameObject star;

    public int i;
    public int j;
    public void Awake() // khoi tao 
    {
        instance = this;
        // GameObject.Find only finds active objects. This class shows and hides both objects by
        // scale, so they stay active.
        dialoghatgiong = GameObject.Find("hatgiong");
        liem = GameObject.Find("Liem");
    }
    void Start()
    {
        // The first growth tick writes this key, so a plot closed within a second of planting is
        // restored as empty.
        if (PlayerPrefs.HasKey(("timenongsan" + gameObject.name)))//khi mo game , lay thi gian luu de cap nhap thoi gian mat
        {
            id = PlayerPrefs.GetInt("idnongsan" + gameObject.name);
            trongcay(id);
            // Saved remaining time minus the seconds elapsed since it was saved. Example: saved
            // 100 with 30 s passed gives 70; with 150 s passed it gives -50, which counts as ripe.
            // trongcay has just reset timeLive, but its chain waits 1 s first, so it picks up this
            // restored value.
            timeLive = PlayerPrefs.GetInt("timelivenongsan" + gameObject.name) - ((int)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds - PlayerPrefs.GetInt("timenongsan" + gameObject.name));
        }

    }
    /// <summary>
    /// Needs a diamond and more than 1 s left. Setting 1 lets the next tick drop it to 0 and show
    /// the ripe sprite.
    /// </summary>
    public void clickdiamond()
    {
        if (Gold.instance.tongkimcuong > 0 && timeLive > 1)
        {
            Gold.instance.giamkimcuong(1);
            timeLive = 1;
            dialogtime.SetActive(false);
        }
    }
    private void OnMouseUp()
    {
        // All six Count methods run on every release, before the plot state is checked.
        managerHatGiong.instance.CountLua();
        managerHatGiong.instance.CountNgo();
        managerHatGiong.instance.CountKhoai();
        managerHatGiong.instance.CountMia();
        managerHatGiong.instance.CountCachua();
        managerHatGiong.instance.CountDua();

        if (spr.sprite == null)
        {
            var a = this.gameObject.transform.position;
            // The dialog keeps its own z and takes the plot's x and y.
            a.z = dialoghatgiong.transform.position.z;
            dialoghatgiong.transform.position = a;
            dialoghatgiong.transform.localScale = new Vector3(1f, 1f, 1f);
            Debug.Log(dialoghatgiong.transform.position);
        }
        else if (timeLive > 1)
        {
            // With more than 1 s left, the time dialog shows for 2 s.
            StartCoroutine(hientime());
        }
        else
        {  
            // Reached with timeLive at 1 or below. At exactly 1 the Liem object already appears,
            // but the harvest trigger waits for the tick that brings it to 0.
            var a = this.gameObject.transform.position;
            liem.transform.localScale = new Vector3(1f, 1f, 1f);
            a.z = liem.transform.position.z;
            liem.transform.position = a;
        }
    }

    private void OnTriggerEnter2D(Collider2D target)
    {
        // Planting happens only on an empty plot, and each tag branch checks and spends its own
        // seed count.
        if (spr.sprite == null)
        {
            if (target.tag == "lua") // gan hinh cay khi dc trong 
            {
                // With no lua seeds left, only a log line is written and the plot stays empty.
                if (managerHatGiong.instance.lua > 0)
                {
                    id = 0;
                    trongcay(id);
                    managerHatGiong.instance.lua -= 1;
                    managerHatGiong.instance.CountLua();
                    // Only the id is saved here; the remaining time and timestamp follow on the
                    // first tick.
                    PlayerPrefs.SetInt("idnongsan" + gameObject.name, id);
                    StartCoroutine(hieuungtrong());
                }
                else
                {
                    Debug.Log("Bạn không đủ hạt giống!");
                }
            }
            if (target.tag == "ngo")
            {
                if (managerHatGiong.instance.ngo > 0)
                {
                    id = 1;
                    trongcay(id);
                    managerHatGiong.instance.ngo -= 1;
                    managerHatGiong.instance.CountNgo();
                    PlayerPrefs.SetInt("idnongsan" + gameObject.name, id);
                    StartCoroutine(hieuungtrong());
                }
                else
                {
                    Debug.Log("Bạn không đủ hạt giống!");
                }
            }
            if (target.tag == "dua")
            {
                if (managerHatGiong.instance.dua > 0)
                {
                    id = 2;
                    trongcay(id);
                    managerHatGiong.instance.dua -= 1;
                    managerHatGiong.instance.CountDua();
                    PlayerPrefs.SetInt("idnongsan" + gameObject.name, id);
                    StartCoroutine(hieuungtrong());
                }
                else
                {
                    Debug.Log("Bạn không đủ hạt giống!");
                }
            }
            if (target.tag == "khoai")
            {
                if (managerHatGiong.instance.khoai > 0)
                {
                    id = 3;
                    trongcay(id);
                    managerHatGiong.instance.khoai -= 1;
                    managerHatGiong.instance.CountKhoai();
                    PlayerPrefs.SetInt("idnongsan" + gameObject.name, id);
                    StartCoroutine(hieuungtrong());
                }
                else
                {
                    Debug.Log("Bạn không đủ hạt giống!");
                }
            }
            if (target.tag == "mia")
            {
                if (managerHatGiong.instance.mia > 0)
                {
                    id = 4;
                    trongcay(id);
                    managerHatGiong.instance.mia -= 1;
                    managerHatGiong.instance.CountMia();
                    PlayerPrefs.SetInt("idnongsan" + gameObject.name, id);
                    StartCoroutine(hieuungtrong());
                }
                else
                {
                    Debug.Log("Bạn không đủ hạt giống!");
                }
            }
            if (target.tag == "cachua")
            {
                if (managerHatGiong.instance.cachua > 0)
                {
                    id = 5;
                    trongcay(id);
                    managerHatGiong.instance.cachua -= 1;
                    managerHatGiong.instance.CountCachua();
                    PlayerPrefs.SetInt("idnongsan" + gameObject.name, id);
                    StartCoroutine(hieuungtrong());
                }
                else
                {
                    Debug.Log("Bạn không đủ hạt giống!");
                }
            }
        }

        if (spr.sprite != null && target.tag == "liem")
        {
            // Negative restored values also count as ripe.
            if (timeLive < 1) // thu hoach nong san chin i
            {
                // When tong has reached the tongnongsan limit, nothing happens and the crop stays
                // ripe for a later try.
                if (managerNhaNongSan.instance.tong < PlayerPrefs.GetInt("tongnongsan"))
                {
                    // With these keys gone, Start treats the plot as empty on the next launch.
                    PlayerPrefs.DeleteKey(("idnongsan" + gameObject.name));
                    PlayerPrefs.DeleteKey(("timelivenongsan" + gameObject.name));
                    PlayerPrefs.DeleteKey(("timenongsan" + gameObject.name));
                    spr.sprite = null;
                    StartCoroutine(hieuung());
                    // Each crop repeats the same steps with its own sprite, store counter and exp:
                    // 6, 7, 8, 9, 10 and 11 for ids 0 to 5.
                    if (id == 0)
                    {
                        // The sprite is set on hieunghg's first child before instantiating, so the
                        // new copy shows this crop.
                        hieuunghg.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = splua;
                        // Placed 0.5 right and 0.5 up from the plot, at z 0.
                        Instantiate(hieuunghg, new Vector3(gameObject.transform.position.x + 0.5f, gameObject.transform.position.y + 0.5f, 0), Quaternion.identity);
                        Instantiate(star, gameObject.transform.position, Quaternion.identity);
                        Sound.instance.soundthuhoach();
                        KinhNghiem.instance.tangexp(6);
                        managerNhaNongSan.instance.lua += 1;
                        managerNhaNongSan.instance.tanglua();
                    }
                    if (id == 1)
                    {
                        hieuunghg.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = spngo;
                        Instantiate(hieuunghg, new Vector3(gameObject.transform.position.x + 0.5f, gameObject.transform.position.y + 0.5f, 0), Quaternion.identity);
                        Instantiate(star, gameObject.transform.position, Quaternion.identity);
                        Sound.instance.soundthuhoach();
                        KinhNghiem.instance.tangexp(7);
                        managerNhaNongSan.instance.ngo += 1;
                        managerNhaNongSan.instance.tangngo();
                    }
                    if (id == 2)
                    {
                        hieuunghg.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = spdua;
                        Instantiate(hieuunghg, new Vector3(gameObject.transform.position.x + 0.5f, gameObject.transform.position.y + 0.5f, 0), Quaternion.identity);
                        Instantiate(star, gameObject.transform.position, Quaternion.identity);
                        Sound.instance.soundthuhoach();
                        KinhNghiem.instance.tangexp(8);
                        managerNhaNongSan.instance.dua += 1;
                        managerNhaNongSan.instance.tangdua();
                    }
                    if (id == 3)
                    {
                        hieuunghg.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = spkhoai;
                        Instantiate(hieuunghg, new Vector3(gameObject.transform.position.x + 0.5f, gameObject.transform.position.y + 0.5f, 0), Quaternion.identity);
                        Instantiate(star, gameObject.transform.position, Quaternion.identity);
                        Sound.instance.soundthuhoach();
                        KinhNghiem.instance.tangexp(9);
                        managerNhaNongSan.instance.khoai += 1;
                        managerNhaNongSan.instance.tangkhoai();
                    }
                    if (id == 4)
                    {
                        hieuunghg.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = spmia;
                        Instantiate(hieuunghg, new Vector3(gameObject.transform.position.x + 0.5f, gameObject.transform.position.y + 0.5f, 0), Quaternion.identity);
                        Instantiate(star, gameObject.transform.position, Quaternion.identity);
                        Sound.instance.soundthuhoach();
                        KinhNghiem.instance.tangexp(10);
                        managerNhaNongSan.instance.mia += 1;
                        managerNhaNongSan.instance.tangmia();
                    }
                    if (id == 5)
                    {
                        hieuunghg.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = spcachua;
                        Instantiate(hieuunghg, new Vector3(gameObject.transform.position.x + 0.5f, gameObject.transform.position.y + 0.5f, 0), Quaternion.identity);
                        Instantiate(star, gameObject.transform.position, Quaternion.identity);
                        Sound.instance.soundthuhoach();
                        KinhNghiem.instance.tangexp(11);
                        managerNhaNongSan.instance.cachua += 1;
                        managerNhaNongSan.instance.tangcachua();
                    }
                }
            }
        }
    }
    IEnumerator hieuung()
    {
        // Child 3 holds the harvest effect, shown for 1 s.
        transform.GetChild(3).gameObject.SetActive(true);
        yield return new WaitForSeconds(1f);
        transform.GetChild(3).gameObject.SetActive(false);
    }
    /// <summary>
    /// Durations in seconds are 45, 100, 150, 200, 250 and 300 for ids 0 to 5.
    /// </summary>
    public void trongcay(int id) // xac dinh vat lon dua id gan thoi gian hthu hoach
    {
        if (id == 0)
        {
            timeLive = 45;
            timeLon = 45;
        }
        if (id == 1)
        {
            timeLive = 100;
            timeLon = 100;
        }
        if (id == 2)
        {
            timeLive = 150;
            timeLon = 150;
        }
        if (id == 3)
        {
            timeLive = 200;
            timeLon = 200;
        }
        if (id == 4)
        {
            timeLive = 250;
            timeLon = 250;
        }
        if (id == 5)
        {
            timeLive = 300;
            timeLon = 300;
        }
        // First-stage sprite. timeLive and timeLon are set above, before the chain starts reading
        // them.
        spr.sprite = mangCayNongSan.instance.nongSan1[id];// set anh cay nong san to nhat 
        StartCoroutine(nongSanLon());
    }
    /// <summary>
    /// One growth tick: it waits 1 s, saves, updates the text and sprite, then starts a fresh copy
    /// of itself while time remains, so each chain is a sequence of one-tick coroutines.
    /// </summary>
    IEnumerator nongSanLon()
    {
        yield return new WaitForSeconds(1f);
        // Saved before the decrement, together with the current time in whole seconds since a
        // fixed reference instant; Start subtracts the two.
        PlayerPrefs.SetInt("timelivenongsan" + this.gameObject.name, timeLive);
        PlayerPrefs.SetInt("timenongsan" + this.gameObject.name, (int)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds);
        // Integer division already floors, so 125 shows 2 and 5.
        min.text = Mathf.FloorToInt(timeLive / 60).ToString();
        sec.text = Mathf.FloorToInt(timeLive % 60).ToString();
        timeLive--;
        // Thresholds use integer division: for lua, timeLon 45 gives 22 and 15, so stage 2 shows
        // from 21 down and stage 3 from 14 down. Later checks override earlier ones in the same
        // tick.
        if (timeLive < timeLon / 2)
        {
            spr.sprite = mangCayNongSan.instance.nongSan2[id]; // set anh cay nong san sau khoang thoi gian
        }
        if (timeLive < timeLon / 3)
        {
            spr.sprite = mangCayNongSan.instance.nongSan3[id]; // set anh cay nong san sau khoang thoi gian
        }
        if (timeLive < 1)
        {
            spr.sprite = mangCayNongSan.instance.nongSan4[id]; // set anh cay nong san banh chin thuc
        }
        // At 0 or below no new tick starts, and the ripe sprite stays.
        if (timeLive > 0)
        {
            StartCoroutine(nongSanLon());
        }
    }
    IEnumerator hientime()
    {
        dialogtime.SetActive(true);
        yield return new WaitForSeconds(2f);
        dialogtime.SetActive(false);
    }
    /// <summary>
    /// Shows child 2 with the planted crop's seed sprite for 0.5 s.
    /// </summary>
    IEnumerator hieuungtrong()
    {
        if (id == 0)
        {
            hieuungseed.sprite = lua;
        }
        if (id == 1)
        {
            hieuungseed.sprite = ngo;
        }
        if (id == 2)
        {
            hieuungseed.sprite = dua;
        }
        if (id == 3)
        {
            hieuungseed.sprite = khoai;
        }
        if (id == 4)
        {
            hieuungseed.sprite = mia;
        }
        if (id == 5)
        {
            hieuungseed.sprite = cachua;
        }
        transform.GetChild(2).gameObject.SetActive(true);
        yield return new WaitForSeconds(.5f);
        transform.GetChild(2).gameObject.SetActive(false);
    }
    /// <summary>
    /// For layer 8 overlaps, Stay tints the plot red and sets check1 each physics step; Exit
    /// restores white and clears check1.
    /// </summary>
    private void OnTriggerExit2D(Collider2D target)
    {
        if (target.gameObject.layer == 8)
        {
            gameObject.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
            check1 = false;
        }
    }
    private void OnTriggerStay2D(Collider2D target)
    {
        if (target.gameObject.layer == 8)
        {
            gameObject.GetComponent<SpriteRenderer>().color = new Color32(255, 120, 120, 255);
            check1 = true;
        }
    }
}
