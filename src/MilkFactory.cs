/*
 * Runs one dairy building. Dropping a recipe token on it while idle spends milk cans, apples or
 * peaches from managerNhaNongSan, sets a countdown and starts sxsua. sxsua ticks once a second and
 * saves the remaining seconds and a timestamp to PlayerPrefs under keys suffixed with the object's
 * name. Start reads those keys back to resume the countdown after a restart, and clickdiamond can
 * cut it short. A short tap then shows the timer, opens the recipe dialog when idle, or collects
 * the finished good into the storehouse with experience and a pop-up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MilkFactory : MonoBehaviour
{
    public static MilkFactory instance;
    public GameObject dialogMilk;
    /// <summary>
    /// Seconds left on the current batch; 0 or less means idle or finished, and id tells which of
    /// the two.
    /// </summary>
    public int time;
    public Text min;
    public Text sec;
    public GameObject dialogtime;
    public GameObject kdunguyenlieu;
    public GameObject spmilk;
    public Sprite cheese;
    public Sprite milk;
    public Sprite milkapple;
    public Sprite milkpeach;
    public Sprite iconcheese;
    public Sprite iconmilk;
    public Sprite iconapplemilk;
    public Sprite iconpeachmilk;
    public SpriteRenderer spr;
    /// <summary>
    /// Product in the building: 0 none, 1 cheese, 2 milk, 3 apple milk, 4 peach milk. It picks the
    /// icon in Start and the storehouse counter on collection.
    /// </summary>
    public int id;

    /// <summary>
    /// True while a layer-8 collider overlaps the building, set by the trigger-stay and
    /// trigger-exit handlers.
    /// </summary>
    public bool check;

    /// <summary>
    /// World points at press and release; OnMouseUp compares them to tell a tap from a drag.
    /// </summary>
    public Vector3 vt1;
    public Vector3 vt2;
    // Start is called before the first frame update
    void Start()
    {
        MilkFactory.instance = this;
        id = 0;
       
        dialogMilk = GameObject.Find("dialogMilk");
        // Only a batch that was running when saved has this key; without it the building starts
        // idle with id 0 and no coroutine.
        if(PlayerPrefs.HasKey("timelivemilk" + this.gameObject.name))
        {
            id = PlayerPrefs.GetInt("idmilk" + this.gameObject.name);
            // Elapsed time is the difference of two stamps, each the seconds since 1 January 2020
            // (UTC), so a change of month does not wrap them. Example: 150 seconds were left at
            // stamp 1000, and the stamp is now 1090, so time becomes 150 - 90 = 60.
            time =   PlayerPrefs.GetInt("timelivemilk" + this.gameObject.name) 
                   - ((int)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds-PlayerPrefs.GetInt("timemilk" + this.gameObject.name));
            // Restores the icon of the saved product on both child 0 and spr.
            if (id == 1)
            {
                this.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = iconcheese;
                this.spr.sprite = iconcheese;
            }
             
            if (id == 2)
            {
                this.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = iconmilk;
                this.spr.sprite = iconmilk;
            }
             if (id == 3)
            {
                this.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = iconapplemilk;

                this.spr.sprite = iconapplemilk;
            }
                 if (id == 4)
            {
                this.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = iconpeachmilk;
                this.spr.sprite = iconpeachmilk;
            }
               
               // Child 3 is the in-progress marker; it stays off if the batch ended while the game
               // was closed.
               if(time>0)
               {
                   this.transform.GetChild(3).gameObject.SetActive(true);
               }
                // Started even when time is already 0 or less, so one second later the tick drops
                // it further and switches to the finished look.
                StartCoroutine(sxsua());
        }
       
    }

    /// <summary>
    /// Spends one diamond to finish a batch that has more than one second left; setting time to 1
    /// lets the running sxsua end it on its next tick. Does nothing with no diamonds or with 1 or
    /// fewer seconds left.
    /// </summary>
    public void clickdiamond()
    {
        if(Gold.instance.tongkimcuong>0 && this.time>1)
        {
          Gold.instance.giamkimcuong(1);
          this.time = 1;
        }
    }

    private void OnMouseDown()
    {
        this.vt1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }

    private void OnMouseUp()
    {
        this.vt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // A press and release less than one world unit apart counts as a tap; larger moves do
        // nothing here.
        if (Vector3.Distance(this.vt1, this.vt2) < 1)
        {
           if(this.time>0)
           {
               // While the batch counts down, the timer dialog shows for two seconds.
               StartCoroutine(hientime());
           }
           // Idle and empty: moves the recipe dialog onto the building, keeping the dialog's own
           // z, and shows it at full scale.
           if(this.time<1 && this.id==0)
           {
                 Vector3 lt = this.gameObject.transform.position;
                 lt.z = dialogMilk.transform.position.z;
                 dialogMilk.transform.position = lt;
                 dialogMilk.transform.localScale = new Vector3(1,1,1);
            }
            if(this.time<1 && this.id!=0)
            {
             
                  // Collection goes ahead only while the storehouse count tong is below the value
                  // saved as tongnongsan; otherwise the finished good stays waiting in the
                  // building.
                  if (managerNhaNongSan.instance.tong < PlayerPrefs.GetInt("tongnongsan"))
                   {
                       // Clearing these keys means a restart finds no running batch.
                       PlayerPrefs.DeleteKey("idmilk" + this.gameObject.name);
                        PlayerPrefs.DeleteKey("timemilk" + this.gameObject.name);
                       PlayerPrefs.DeleteKey("timelivemilk" + this.gameObject.name);
                       // Hides the product icon and the child-4 finished marker before the good is
                       // handed out.
                       this.transform.GetChild(0).localScale = new Vector3(0,0,0);
                       this.transform.GetChild(4).gameObject.SetActive(false);
                    // Each product raises its own storehouse counter, resets id to 0 so the
                    // building is idle again, and gives 5 experience.
                    if (id == 1)
                    {
                        managerNhaNongSan.instance.tangcheese();
                        this.id = 0;
                        KinhNghiem.instance.tangexp(5);
                        // The sprite is set on the spmilk prefab itself before Instantiate, so the
                        // spawned pop-up shows this product's icon.
                        spmilk.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = iconcheese;
                        Instantiate(spmilk, this.transform.GetChild(0).position, Quaternion.identity);
                    }

                    if (id == 2)
                    {
                        managerNhaNongSan.instance.tangmilk();
                        this.id = 0;
                        KinhNghiem.instance.tangexp(5);
                        spmilk.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = iconmilk;
                        Instantiate(spmilk, this.transform.GetChild(0).position, Quaternion.identity);
                    }

                    if (id == 3)
                    {
                        managerNhaNongSan.instance.tangapplemilk();
                        this.id = 0;
                     
                        KinhNghiem.instance.tangexp(5);
                        spmilk.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = iconapplemilk;
                        Instantiate(spmilk, this.transform.GetChild(0).position, Quaternion.identity);
                    }

                    if (id == 4)
                    {
                        managerNhaNongSan.instance.tangpeachmilk();
                        this.id = 0;
               
                        KinhNghiem.instance.tangexp(5);
                        spmilk.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = iconpeachmilk;
                        Instantiate(spmilk, this.transform.GetChild(0).position, Quaternion.identity);
                    }
                   

                }
            }
        }
    }
    /// <summary>
    /// Starts a batch when a tagged recipe token enters while the building is idle and empty (time
    /// below 1 and id 0, so a finished good that waits to be collected is kept). Each recipe checks
    /// its stock, spends it, saves id, sets the duration and starts sxsua; with too little stock it
    /// spawns kdunguyenlieu instead.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D target)
    {
        if (this.time < 1 && this.id == 0)
        {
            if (target.tag == "cheese")
            {
                // Cheese needs at least 2 milk cans, spends 2 and takes 100 seconds.
                if (managerNhaNongSan.instance.thungsua > 1)
                {
                    this.transform.GetChild(3).gameObject.SetActive(true);
                    this.id = 1;
                    // Saved under idmilk and this building's name, which Start reads back.
                    PlayerPrefs.SetInt("idmilk" + this.gameObject.name, id);
                    managerNhaNongSan.instance.giamthungsua();
                    managerNhaNongSan.instance.giamthungsua();
                    this.time = 100;
                    StartCoroutine(sxsua());
                    this.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = iconcheese;
                    this.spr.sprite = iconcheese;
                    
                }
                else
                {
                    Instantiate(kdunguyenlieu, this.gameObject.transform.position, Quaternion.identity);
                }
            }
            if (target.tag == "milk")
            {
                // Milk needs at least 3 cans, spends 3 and takes 200 seconds.
                if (managerNhaNongSan.instance.thungsua > 2)
                {
                    this.transform.GetChild(3).gameObject.SetActive(true);
                    this.id = 2;
                    PlayerPrefs.SetInt("idmilk" + this.gameObject.name, id);
                    managerNhaNongSan.instance.giamthungsua();
                    managerNhaNongSan.instance.giamthungsua();
                    managerNhaNongSan.instance.giamthungsua();
                    this.time = 200;
                    StartCoroutine(sxsua());
                    this.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = iconmilk;
                    this.spr.sprite = iconmilk;
                }
                else
                {
                    Instantiate(kdunguyenlieu, this.gameObject.transform.position, Quaternion.identity);
                }
            }
            if (target.tag == "milkapple")
            {
                // Apple milk needs 1 can and at least 2 apples, spends exactly those and takes 300
                // seconds.
                if (managerNhaNongSan.instance.thungsua > 0 && managerNhaNongSan.instance.tao > 1)
                {
                    this.transform.GetChild(3).gameObject.SetActive(true);
                    this.id = 3;
                    PlayerPrefs.SetInt("idmilk" + this.gameObject.name, id);
                    managerNhaNongSan.instance.giamthungsua();
                    managerNhaNongSan.instance.giamtao();
                    managerNhaNongSan.instance.giamtao();
                    this.time = 300;
                    StartCoroutine(sxsua());
                    this.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = iconapplemilk;
                    this.spr.sprite = iconapplemilk;
                }
                else
                {
                    Instantiate(kdunguyenlieu, this.gameObject.transform.position, Quaternion.identity);
                }
            }
            if (target.tag == "milkpeach")
            {
                // Peach milk needs 1 can and at least 2 peaches, spends exactly those and takes
                // 400 seconds.
                if (managerNhaNongSan.instance.thungsua > 0 && managerNhaNongSan.instance.dao > 1)
                {
                    this.transform.GetChild(3).gameObject.SetActive(true);
                    this.id = 4;
                    PlayerPrefs.SetInt("idmilk" + this.gameObject.name, id);
                    managerNhaNongSan.instance.giamthungsua();
                    managerNhaNongSan.instance.giamdao();
                    managerNhaNongSan.instance.giamdao();
                    this.time = 400;
                    StartCoroutine(sxsua());
                    this.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = iconpeachmilk;
                    this.spr.sprite = iconpeachmilk;
                }
                else
                {
                    Instantiate(kdunguyenlieu, this.gameObject.transform.position, Quaternion.identity);
                }
            }
        }
    }

    /// <summary>
    /// Shows dialogtime for two seconds, then hides it.
    /// </summary>
    IEnumerator hientime()
    {
        this.dialogtime.SetActive(true);
        yield return new WaitForSeconds(2);
        this.dialogtime.SetActive(false);
    }

    /// <summary>
    /// One-second tick that reschedules itself. After the wait it saves the remaining seconds,
    /// taken before the decrement, and the current stamp, so Start can subtract the time passed
    /// since this moment. It then decrements the count and updates the labels.
    /// </summary>
    IEnumerator sxsua()
    {
        yield return new WaitForSeconds(1);
         PlayerPrefs.SetInt("timelivemilk"+this.gameObject.name, time);
        PlayerPrefs.SetInt("timemilk" + this.gameObject.name, (int)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds);
        this.time--;
        // Example: 125 seconds shows min 2 and sec 5; the integer division already floors the
        // minutes.
        this.min.text = (Mathf.FloorToInt(this.time / 60)).ToString();
        this.sec.text = (Mathf.FloorToInt(this.time % 60)).ToString();
        if (this.time > 0)
        {
            StartCoroutine(sxsua());
        }
       
        // At the end it hides the in-progress marker, doubles child 0 to show the ready product
        // and turns on the child-4 finished marker; OnMouseUp undoes both on collection.
        if (this.time < 1)
        {
            this.transform.GetChild(3).gameObject.SetActive(false);
            this.transform.GetChild(0).localScale = new Vector3(2,2,2);
            this.transform.GetChild(4).gameObject.SetActive(true);
        }
    }


     private void OnTriggerExit2D(Collider2D target)
    {
         if (target.gameObject.layer == 8)
        {
            this.transform.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
            this.check = false;
        }
    }

     /// <summary>
     /// While a layer-8 collider overlaps, the building is tinted red and check is true; leaving
     /// restores white and clears check.
     /// </summary>
     private void OnTriggerStay2D(Collider2D target)
    {
        if (target.gameObject.layer == 8)
        {
            this.transform.GetComponent<SpriteRenderer>().color = new Color32(255, 120, 120, 255);
            this.check = true;
        }
    }

}
