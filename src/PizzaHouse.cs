/*
 * Runs a single pizza oven. A recipe object dropped on it starts a countdown, and a once-a-second
 * coroutine ticks that countdown down and saves it. A tap does one of three things: it shows the
 * time left, opens the recipe dialog, or collects the finished pizza. The shared state is id, the
 * recipe being baked (0 when empty), and time, the seconds left. Start restores both from
 * PlayerPrefs and subtracts the seconds that passed since the last saved tick. OnTriggerEnter2D
 * sets id and time and starts sxpizza, which restarts itself until time drops below 1 and then
 * shows the ready markers; OnMouseUp clears the saved keys and resets id to 0 on collection.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PizzaHouse : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it refers to whichever oven ran Start last.
    /// </summary>
    public static PizzaHouse instance;

    public GameObject dialogpizza;
    public GameObject dialogtime;
    public GameObject kdunguyenlieu;
    public GameObject sppizza;

    public Text min;
    public Text sec;

    /// <summary>
    /// Seconds left to bake; below 1 the oven is either empty or finished, depending on id.
    /// </summary>
    public int time;

    public Sprite pizza1;
    public Sprite pizza2;
    public Sprite pizza3;
    public Sprite pizza4;

    public Sprite icon1;
    public Sprite icon2;
    public Sprite icon3;
    public Sprite icon4;

    public SpriteRenderer spr;

    /// <summary>
    /// Recipe in the oven: 0 for none, 1 to 4 for the recipes that match the tags pizza1 to pizza4
    /// and the sprites icon1 to icon4.
    /// </summary>
    public int id;

    /// <summary>
    /// True while a collider on layer 8 overlaps the oven, false after it leaves.
    /// </summary>
    public bool check;

    /// <summary>
    /// World positions at press and release, compared in OnMouseUp to tell a tap from a drag.
    /// </summary>
    public Vector3 vt1;
    public Vector3 vt2;

    private void Start()
    {
        instance = this;

        // Defaults to an empty oven before any saved state is read.
        id = 0;
        dialogpizza = GameObject.Find("dialogPizza");
        // timepizza is written only by sxpizza ticks and deleted on collection, so its presence
        // means a bake was started and not yet collected.
        if (PlayerPrefs.HasKey("timepizza"))
        {
            // Each moment is one count of seconds since 1 January 2020 (UTC), so a change of month
            // does not wrap it. The time left is the saved value minus the count elapsed since
            // the saved count. Example: saved timelivepizza 150 at count 1000, reloaded at count
            // 1090, gives time 60.
            time = PlayerPrefs.GetInt("timelivepizza") - ((int)(System.DateTime.UtcNow - new System.DateTime(2020, 1, 1)).TotalSeconds
                       - PlayerPrefs.GetInt("timepizza"));
            id = PlayerPrefs.GetInt("idpizza");
            if (time > 0)
            {
                // Child 3 is shown while baking, the same as when a bake starts in
                // OnTriggerEnter2D.
                transform.GetChild(3).gameObject.SetActive(true);
            }

            if (id == 1)
            {
                spr.sprite = icon1;
                transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icon1;
            }
            if (id == 2)
            {
                spr.sprite = icon2;
                transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icon2;
            }
            if (id == 3)
            {
                spr.sprite = icon3;
                transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icon3;
            }
            if (id == 4)
            {
                spr.sprite = icon4;
                transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icon4;
            }
            // Runs even when time is already 1 or less; one tick then drops it to 0 or below and
            // shows the ready markers.
            StartCoroutine(sxpizza());
        }
    }
    public void clickdiamond()
    {
        // Spends a diamond only while more than one second remains. Setting time to 1 lets the
        // next sxpizza tick drop it to 0 and finish the bake through the usual path.
        if (time > 1 && Gold.instance.tongkimcuong > 0)
        {
            Gold.instance.giamkimcuong(1);
            time = 1;
        }
    }
    private void OnMouseDown()
    {
        vt1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
    private void OnMouseUp()
    {
        vt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // A release within 1 world unit of the press counts as a tap; longer moves are ignored as
        // drags.
        if (Vector3.Distance(vt1, vt2) < 1)
        {
            if (time > 0)
            {
                // While baking, shows the time dialog for two seconds.
                StartCoroutine(hientime());
            }

            // Empty and idle: moves the recipe dialog onto the oven, keeping the dialog's own z so
            // its draw depth is unchanged, and scales it to full size.
            if (time < 1 && id == 0)
            {
                
                Vector3 a = gameObject.transform.position;
                a.z = dialogpizza.transform.position.z;
                dialogpizza.transform.position = a;
                dialogpizza.transform.localScale = new Vector3(1, 1, 1);
                
            }
            // Finished bake: erases the saved keys so Start won't restore this bake, hides the
            // pizza on child 0 and the marker on child 4, then rewards the recipe.
            if (time < 1 && id != 0)
            {
                PlayerPrefs.DeleteKey("timepizza");
                PlayerPrefs.DeleteKey("idpizza");
                PlayerPrefs.DeleteKey("timelivepizza");
                transform.GetChild(0).localScale = new Vector3(0, 0, 0);
                transform.GetChild(4).gameObject.SetActive(false);
                // Each branch resets id to 0, so only the matching branch runs and the later
                // checks fail.
                if(id == 1)
                {
                    KinhNghiem.instance.tangexp(5);
                    managerNhaNongSan.instance.tangpizza1();
                    id = 0;
                    // The prefab's child sprite is set before Instantiate so the spawned copy
                    // shows this recipe's icon.
                    sppizza.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icon1;
                    Instantiate(sppizza, transform.GetChild(0).position, Quaternion.identity);
                }
                if (id == 2)
                {
                    KinhNghiem.instance.tangexp(5);
                    managerNhaNongSan.instance.tangpizza2();
                    id = 0;
                    sppizza.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icon2;
                    Instantiate(sppizza, transform.GetChild(0).position, Quaternion.identity);
                }
                if (id == 3)
                {
                    KinhNghiem.instance.tangexp(5);
                    managerNhaNongSan.instance.tangpizza3();
                    id = 0;
                    sppizza.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icon3;
                    Instantiate(sppizza, transform.GetChild(0).position, Quaternion.identity);
                }
                if (id == 4)
                {
                    KinhNghiem.instance.tangexp(5);
                    managerNhaNongSan.instance.tangpizza4();
                    id = 0;
                    sppizza.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icon4;
                    Instantiate(sppizza, transform.GetChild(0).position, Quaternion.identity);
                }

            }
        }
    }
    private void OnTriggerEnter2D(Collider2D target)
    {
        // Drops are taken only by an empty oven: while time is 1 or more a bake is in progress,
        // and with id set a finished pizza waits to be collected; neither can be replaced.
        if (time < 1 && id == 0)
        {
            if (target.tag == "pizza1")
            {
                // Each recipe checks that two stored amounts are above 1, that is at least 2. It
                // then calls two reduce methods twice each and sets a bake of 100, 200, 300 or 400
                // seconds.
                if (managerNhaNongSan.instance.ot > 1 && managerNhaNongSan.instance.rau > 1)
                {
                    transform.GetChild(3).gameObject.SetActive(true);
                    id = 1;
                    // Only id is saved here; time and the start count are saved by the first
                    // sxpizza tick a second later.
                    PlayerPrefs.SetInt("idpizza", id);
                    managerNhaNongSan.instance.giamot();
                    managerNhaNongSan.instance.giamot();

                    managerNhaNongSan.instance.giamrau();
                    managerNhaNongSan.instance.giamrau();
                    time = 100;
                    spr.sprite = icon1;
                    transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icon1;
                    StartCoroutine(sxpizza());
                }
                else
                {
                    // Not enough stored: spawns the kdunguyenlieu object at the oven and leaves
                    // the oven unchanged.
                    Instantiate(kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
                }
            }
            if (target.tag == "pizza2")
            {
                if (managerNhaNongSan.instance.rau > 1 && managerNhaNongSan.instance.tuongot > 1)
                {
                    transform.GetChild(3).gameObject.SetActive(true);
                    managerNhaNongSan.instance.giamrau();
                    managerNhaNongSan.instance.giamrau();

                    managerNhaNongSan.instance.giamtuongot();
                    managerNhaNongSan.instance.giamtuongot();
                    id = 2;
                    PlayerPrefs.SetInt("idpizza", id);
                    time = 200;
                    spr.sprite = icon2;
                    transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icon2;
                    StartCoroutine(sxpizza());
                }
                else
                {
                    Instantiate(kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
                }
            }
            if (target.tag == "pizza3")
            {
                if (managerNhaNongSan.instance.tuongot > 1 && managerNhaNongSan.instance.nam > 1)
                {
                    transform.GetChild(3).gameObject.SetActive(true);
                    managerNhaNongSan.instance.giamtuongot();
                    managerNhaNongSan.instance.giamtuongot();
                    managerNhaNongSan.instance.giamnam();
                    managerNhaNongSan.instance.giamnam();
                    id = 3;
                    PlayerPrefs.SetInt("idpizza", id);
                    time = 300;
                    spr.sprite = icon3;
                    transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icon3;
                    StartCoroutine(sxpizza());
                }
                else
                {
                    Instantiate(kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
                }
            }
            if (target.tag == "pizza4")
            {
                if (managerNhaNongSan.instance.hanh > 1 && managerNhaNongSan.instance.tom > 1)
                {
                    transform.GetChild(3).gameObject.SetActive(true);
                    managerNhaNongSan.instance.giamhanh();
                    managerNhaNongSan.instance.giamtom();
                    managerNhaNongSan.instance.giamhanh();
                    managerNhaNongSan.instance.giamtom();
                    id = 4;
                    PlayerPrefs.SetInt("idpizza", id);
                    time = 400;
                    spr.sprite = icon4;
                    transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = icon4;
                    StartCoroutine(sxpizza());
                }
                else
                {
                    Instantiate(kdunguyenlieu, gameObject.transform.position, Quaternion.identity);
                }
            }
        }
    }
    IEnumerator hientime()
    {
        // Shows dialogtime for two seconds, then hides it.
        dialogtime.SetActive(true);
        yield return new WaitForSeconds(2);
        dialogtime.SetActive(false);
    }
    IEnumerator sxpizza()
    {
        // Each call is one tick. After a second it saves the time left before the decrement
        // together with the current count, so a reload subtracts the elapsed seconds from that
        // saved value.
        yield return new WaitForSeconds(1);
        PlayerPrefs.SetInt("timelivepizza", time);
        PlayerPrefs.SetInt("timepizza", (int)(System.DateTime.UtcNow - new System.DateTime(2020, 1, 1)).TotalSeconds);
        time--;
        // Example: a saved 125 becomes 124, shown as 2 minutes and 4 seconds.
        min.text = (Mathf.FloorToInt(time / 60) + "");
        sec.text = (Mathf.FloorToInt(time % 60) + "");
        // The next tick is a new coroutine rather than a loop. When time falls below 1 the chain
        // stops, the in-progress sign (child 3) is hidden, child 0 is scaled back up to show the
        // pizza and child 4 is shown.
        if (time > 0)
        {
            StartCoroutine(sxpizza());
        }
        if (time < 1)
        {
            transform.GetChild(3).gameObject.SetActive(false);
            transform.GetChild(0).localScale = new Vector3(1, 1, 1);
            transform.GetChild(4).gameObject.SetActive(true);
        }
    }
    private void OnTriggerExit2D(Collider2D target)
    {
        // Leaving a layer-8 collider restores the oven's white tint.
        if (target.gameObject.layer == 8)
        {
            transform.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
            check = false;
        }
    }
    private void OnTriggerStay2D(Collider2D target)
    {
        // Each frame a layer-8 collider overlaps, the oven is tinted red and check is set.
        if (target.gameObject.layer == 8)
        {
            transform.GetComponent<SpriteRenderer>().color = new Color32(255, 120, 120, 255);
            check = true;
        }
    }
}
