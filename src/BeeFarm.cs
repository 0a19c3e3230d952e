/*
 * Runs a bee farm countdown that carries over between sessions. Each second, chaythoigian saves
 * the remaining seconds and a UTC timestamp to PlayerPrefs, and Start subtracts the seconds
 * elapsed since then to resume. Once the count drops below 1, children 0 and 5 are shown, and a
 * click spawns the product, grants experience and restarts a 100-second cycle. While the count
 * runs, a click shows the time dialog for two seconds, and clickdiamond can cut the wait to one
 * tick.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BeeFarm : MonoBehaviour
{
    public static BeeFarm instance;
    public GameObject dialogTime,spbee;

    public int time;

    public Sprite bee;
    public Text min, sec;
    public bool check; 
    // Use this for initialization
    public void Start()
    {
        instance = this;
        if (!PlayerPrefs.HasKey("timebee"))
        {
            time = 100;
        }
        else
        {
            // Example: 100 seconds saved with a stamp 30 seconds old gives 100 - 30 = 70. After a
            // long absence the value is 0 or less, and the single tick in chaythoigian marks the
            // farm ready.
            time = PlayerPrefs.GetInt("timelivebee") - ((int)(System.DateTime.UtcNow - new System.DateTime(2020, 1, 1)).TotalSeconds - PlayerPrefs.GetInt("timebee"));
        }
        StartCoroutine(chaythoigian());
    }
    public void clickdiamond()
    {
        if (Gold.instance.tongkimcuong > 0 && time > 1)
        {
            Gold.instance.giamkimcuong(1);
            time = 1;
        }
    }
    public void OnMouseUp()
    {
        if (time > 0)
        {
            StartCoroutine(hientime());
        }
        else if (managerNhaNongSan.instance.tong < PlayerPrefs.GetInt("tongnongsan"))
        {
            // The sprite is set on the template before Instantiate, so the spawned copy shows it.
            spbee.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = bee;
            Instantiate(spbee, transform.GetChild(0).position, Quaternion.identity);
            KinhNghiem.instance.tangexp(5);
            managerNhaNongSan.instance.tangmatong1();
            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(5).gameObject.SetActive(false);
            time = 100;
            StartCoroutine(chaythoigian());
        }
    }
    IEnumerator chaythoigian()
    {
        yield return new WaitForSeconds(1);
        PlayerPrefs.SetInt("timelivebee", time);
        PlayerPrefs.SetInt("timebee", (int)(System.DateTime.UtcNow - new System.DateTime(2020, 1, 1)).TotalSeconds);
        min.text = Mathf.FloorToInt(time / 60).ToString();
        sec.text = Mathf.FloorToInt(time % 60).ToString();
        // The labels show the value before this decrement; for example, 125 shows 2 and 5.
        time--;
        if (time > 0)
        {
            StartCoroutine(chaythoigian());
        }
        if (time < 1)
        {
            transform.GetChild(0).gameObject.SetActive(true);
            transform.GetChild(5).gameObject.SetActive(true);
        }
    }
    IEnumerator hientime()
    {
        dialogTime.SetActive(true);
        yield return new WaitForSeconds(2f);
        dialogTime.SetActive(false);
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
    /// While overlapping a layer-8 collider, the farm is tinted red and check is true;
    /// OnTriggerExit2D undoes both.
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
