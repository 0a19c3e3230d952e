/*
 * Runs one cow's feed-and-harvest cycle. A trigger contact with "foodcow" uses one unit of
 * warehouse cow food and starts a 200 second countdown in choan. Contact with "xo" after the
 * countdown collects milk into the storehouse, grants 6 experience and spawns effects. Each second
 * choan saves the remaining time and the current timestamp under keys suffixed with the object's
 * name. From those, Start works out how much time passed while the game was closed. Whether the
 * keys exist tells Start if the cow was fed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine;
using Spine.Unity;
using UnityEngine.UI;
using System;

public class ConBo : MonoBehaviour
{
    public SkeletonAnimation anim;
    public int time;
    public GameObject dialogtime;
    public Text min;
    public Text sec;
    /// <summary>
    /// True from feeding until harvest, including after the countdown ends.
    /// </summary>
    public bool check;
    /// <summary>
    /// Set when the countdown ends and cleared at harvest; the pen reads it to show its marker.
    /// </summary>
    public bool kiemtra;
    public GameObject thungsua;
    public GameObject star;
    public GameObject kduta;
    void Awake()
    {
        anim = GetComponent<SkeletonAnimation>();
    }
    void OnEnable()
    {
        // Copies the sorting order of the "cow farm" sprite so the cow draws on the same level as
        // its farm.
        transform.GetComponent<Renderer>().sortingOrder = GameObject.Find("cow farm").transform.GetComponent<SpriteRenderer>().sortingOrder;
    }
    void Start()
    {
        if (!PlayerPrefs.HasKey("timebo" + gameObject.name))
        {
            anim.AnimationName = "standing";
            check = false;
        }
        else
        {
            // Saved remaining time minus the seconds elapsed since the last save. Example: saved
            // 150, saved stamp 1000, now 1100 gives 50. A negative result makes choan finish on
            // its first tick.
            time = PlayerPrefs.GetInt("timelivebo" + gameObject.name) - ((int)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds - PlayerPrefs.GetInt("timebo" + gameObject.name));
            anim.AnimationName = "eating";
            check = true;
            StartCoroutine(choan());
        }
    }
    public void clickdiamond()
    {
        if (Gold.instance.tongkimcuong > 0)
        {
            // Requires more than one second left, then drops time to 1 so the next tick ends the
            // countdown.
            if (time > 1)
            {
                Gold.instance.giamkimcuong(1);
                time = 1;
            }

        }
    }
    IEnumerator choan()
    {
        yield return new WaitForSeconds(1f);
        // Saved before the decrement, together with the time of saving, so Start can subtract the
        // elapsed seconds.
        PlayerPrefs.SetInt("timelivebo" + gameObject.name, time);
        PlayerPrefs.SetInt("timebo" + gameObject.name, (int)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds);
        time--;
        // Integer division. Example: 125 gives min "2" and sec "5".
        min.text = (Mathf.FloorToInt(time / 60)).ToString();
        sec.text = (Mathf.FloorToInt(time % 60)).ToString();
        // Each tick schedules the next one, so only one chain runs per feeding.
        if (time > 0)
        {
            StartCoroutine(choan());
        }
        if (time < 1)
        {
            anim.AnimationName = "moving";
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
        // Acts only when idle or finished, so a cow that is still eating ignores both food and
        // harvest contacts.
        if (time < 1)
        {
            if (target.tag == "foodcow")
            {
                // A finished but unharvested cow has check true, so it cannot be fed again first.
                if (check == false)
                {
                    if (managerWareHouse.instance.foodcow > 0)
                    {
                        check = true;
                        managerWareHouse.instance.trufoodcow();
                        time = 200;
                        anim.AnimationName = "eating";
                        StartCoroutine(choan());
                    }
                    else
                    {
                        // No food left in the warehouse: the kduta object is spawned at the cow
                        // instead.
                        Instantiate(kduta, gameObject.transform.position, Quaternion.identity);
                    }
                }

            }
            if (check)
            {
                if (target.tag == "xo")
                {
                    // Harvest waits while the storehouse total has reached the "tongnongsan"
                    // limit. check stays true, so a later contact can retry.
                    if (managerNhaNongSan.instance.tong < PlayerPrefs.GetInt("tongnongsan"))
                    {
                        check = false;
                        // Deleting both keys makes Start treat the cow as unfed on the next load.
                        PlayerPrefs.DeleteKey("timebo" + gameObject.name);
                        PlayerPrefs.DeleteKey("timelivebo" + gameObject.name);
                        anim.AnimationName = "standing";
                        managerNhaNongSan.instance.tangthungsua();
                        KinhNghiem.instance.tangexp(6);
                        Instantiate(thungsua, gameObject.transform.position, Quaternion.identity);
                        Instantiate(star, gameObject.transform.position, Quaternion.identity);
                        kiemtra = false;
                    }
                }
            }
        }
    }
}
