/*
 * A duck in its pen (ChuongVit): fed with duck food, it eats for 200 s, then its meat is collected
 * with the basket "gio" into the storehouse.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine;
using Spine.Unity;
using UnityEngine.UI;
using System;

public class ConVit : MonoBehaviour
{
    public SkeletonAnimation anim;
    public int time;
    public GameObject dialogtime;
    public Text min;
    public Text sec;
    public bool check;
    public bool kiemtra;
    public GameObject thitvit;
    public GameObject star;
    public GameObject kduta;
    void Awake()
    {
        anim = GetComponent<SkeletonAnimation>();
    }
    void OnEnable()
    {
        transform.GetComponent<Renderer>().sortingOrder = GameObject.Find("duck farm").transform.GetComponent<SpriteRenderer>().sortingOrder;
    }
    void Start()
    {

        if (!PlayerPrefs.HasKey("timevit" + gameObject.name))
        {
            anim.AnimationName = "standing";
            check = false;
        }
        else
        {
            time = PlayerPrefs.GetInt("timelivevit" + gameObject.name) - ((int)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds - PlayerPrefs.GetInt("timevit" + gameObject.name));
            anim.AnimationName = "eating";
            check = true;
            StartCoroutine(choan());
        }
    }
    public void clickdiamond()
    {
        if (Gold.instance.tongkimcuong > 0)
        {
            if (time > 1)
            { 
                time = 1;
                Gold.instance.giamkimcuong(1);
            }

        }
    }
    IEnumerator choan()
    {
        yield return new WaitForSeconds(1f);
        PlayerPrefs.SetInt("timelivevit" + gameObject.name, time);
        PlayerPrefs.SetInt("timevit" + gameObject.name, (int)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds);
        time--;
        min.text = (Mathf.FloorToInt(time / 60)).ToString();
        sec.text = (Mathf.FloorToInt(time % 60)).ToString();
        if (time > 0)
        {
            StartCoroutine(choan());
        }
        if (time < 1)
        {
            anim.AnimationName = "full";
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
        if (time < 1)
        {
            if (target.tag == "foodduck")
            {
                if (check == false)
                {
                    if (managerWareHouse.instance.foodduck > 0)
                    {
                        check = true;
                        managerWareHouse.instance.trufoodduck();
                        time = 200;
                        anim.AnimationName = "eating";
                        StartCoroutine(choan());
                    }
                    else
                    {
                        Instantiate(kduta, gameObject.transform.position, Quaternion.identity);
                    }
                }
            }
            if (check)
            {
                if (target.tag == "gio")
                {
                    if (managerNhaNongSan.instance.tong < PlayerPrefs.GetInt("tongnongsan"))
                    {
                        PlayerPrefs.DeleteKey("timevit" + gameObject.name);
                        PlayerPrefs.DeleteKey("timelivevit" + gameObject.name);
                        check = false;
                        anim.AnimationName = "standing";
                        managerNhaNongSan.instance.tangmeatduck();
                        KinhNghiem.instance.tangexp(8);
                        Instantiate(thitvit, gameObject.transform.position, Quaternion.identity);
                        Instantiate(star, gameObject.transform.position, Quaternion.identity);
                        kiemtra = false;
                    }
                }
            }
        }

    }
}
