/*
 * Runs one chicken's feed-and-egg cycle. A "foodchicken" contact uses one unit of warehouse
 * chicken food and starts a 100 second countdown. choan ticks the countdown once a second,
 * persists it and updates the min and sec labels. At zero the chicken plays "egging", shows 0:0
 * and sets kiemtra. A "gio" contact then adds an egg to the storehouse, grants 5 experience and
 * spawns the egg and star objects. Saved keys carry the countdown across sessions, and the keys
 * existing marks the chicken as fed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine;
using Spine.Unity;
using UnityEngine.UI;
using System;

public class ConGa : MonoBehaviour
{
    public SkeletonAnimation anim;
    public int time;
    public GameObject dialogtime;
    public Text min;
    public Text sec;
    public GameObject trungga;
    public GameObject star;
    public GameObject kduta;
    /// <summary>
    /// True from feeding until the egg is collected.
    /// </summary>
    public bool check;
    public Transform target;
    /// <summary>
    /// Set when the countdown ends, cleared at collection. The pen shows its marker while any
    /// chicken has it.
    /// </summary>
    public bool kiemtra;
    public Sprite egg;
    void Awake()
    {
        anim = GetComponent<SkeletonAnimation>();
    }
    void OnEnable()
    {
        // Takes the sorting order of the "chicken farm" sprite so the chicken draws on the same
        // level.
        transform.GetComponent<Renderer>().sortingOrder = GameObject.Find("chicken farm").transform.GetComponent<SpriteRenderer>().sortingOrder;
    }
    void Start()
    {
        if (!PlayerPrefs.HasKey("timega" + gameObject.name))
        {
            check = false;
            anim.AnimationName = "standing";
        }
        else
        {
            // Example: saved remaining 80, saved stamp 3000, now 3100 gives -20. The first tick
            // then completes the countdown at once.
            time = PlayerPrefs.GetInt("timelivega" + gameObject.name) - ((int)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds - PlayerPrefs.GetInt("timega" + gameObject.name));
            anim.AnimationName = "eating";
            check = true;
            StartCoroutine(choan());
        }
    }

    public void clickdiamond()
    {
        // Only shortens a countdown with more than one second left, for one diamond.
        if (time > 1)
        {
            if (Gold.instance.tongkimcuong > 0)
            {
                Gold.instance.giamkimcuong(1);
                time = 1;
            }
        }
    }
    IEnumerator choan()
    {
        yield return new WaitForSeconds(1f);
        PlayerPrefs.SetInt("timelivega" + gameObject.name, time);
        // Saved before decrementing, in seconds since a fixed UTC epoch. Start compares this
        // against the current time.
        PlayerPrefs.SetInt("timega" + gameObject.name, (int)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds);
        time--;
        // Integer division. Example: 100 shows min "1" and sec "40".
        min.text = (Mathf.FloorToInt(time / 60)).ToString();
        sec.text = (Mathf.FloorToInt(time % 60)).ToString();
        if (time > 0)
        {
            StartCoroutine(choan());
        }
        if (time < 1)
        {
            anim.AnimationName = "egging";
            // Overrides the negative values the labels would show when a resumed countdown lands
            // below zero.
            min.text = "0";
            sec.text = "0";
            kiemtra = true;
        }
    }
    IEnumerator hientime()
    {
        dialogtime.SetActive(true);
        yield return new WaitForSeconds(2f);
        dialogtime.SetActive(false);
    }

    void OnMouseUp()
    {
        StartCoroutine(hientime());
    }


    void OnTriggerEnter2D(Collider2D target)
    {
        // Only idle or finished chickens react; one that is still eating ignores every contact.
        if (time < 1)
        {
            if (target.tag == "foodchicken")
            {
                // A finished chicken with an uncollected egg still has check true and cannot be
                // fed.
                if (check == false)
                {
                    if (managerWareHouse.instance.foodchicken > 0)
                    {
                        check = true;
                        managerWareHouse.instance.trufoodchicken();
                        time = 100;
                        anim.AnimationName = "eating";
                        StartCoroutine(choan());
                    }
                    else
                    {
                        // No chicken food in stock: kduta is spawned at the chicken.
                        Instantiate(kduta, gameObject.transform.position, Quaternion.identity);
                    }
                }
            }
            if (check)
            {
                if (target.tag == "gio")
                {
                    // Collection waits while the storehouse total has reached "tongnongsan", and
                    // it can be retried on a later contact.
                    if (managerNhaNongSan.instance.tong < PlayerPrefs.GetInt("tongnongsan"))
                    {
                        PlayerPrefs.DeleteKey("timega" + gameObject.name);
                        PlayerPrefs.DeleteKey("timelivega" + gameObject.name);
                        check = false;
                        anim.AnimationName = "standing";
                        managerNhaNongSan.instance.tangegg();
                        KinhNghiem.instance.tangexp(5);
                        // Sets the egg sprite on the first child of the referenced trungga object
                        // before cloning it, so the copy shows the egg.
                        trungga.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = egg;
                        Instantiate(trungga, gameObject.transform.position, Quaternion.identity);
                        Instantiate(star, gameObject.transform.position, Quaternion.identity);
                        kiemtra = false;
                    }
                }
            }
        }

    }
}
