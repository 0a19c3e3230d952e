/*
 * Drives the warehouse bar the same way: the slider tracks managerWareHouse.instance.tong against
 * the "tongkho" capacity, and nangcap raises that capacity from 500 to 1000 for 300 gold.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class sliderWareHouse : MonoBehaviour {
    public Slider slider;
    public int max;
    public int tong;
    public GameObject dialogupgrade;
    public GameObject thieutien;
    public GameObject maxcap;
    private void Start() {
        slider.maxValue = PlayerPrefs.GetInt("tongkho");
        slider.minValue = 0;
    }
    private void Update() {
        slider.value = managerWareHouse.instance.tong;
    }
    public void btnupgrade() {
        gameObject.transform.localScale = Vector3.zero;
        dialogupgrade.SetActive(true);
    }
    public void nangcap() {
        // On a fresh install tongkho is 500, so a first press with 300 or more gold upgrades, and
        // any later press finds 1000 and shows maxcap for 1 second. With less than 300 gold at
        // 500, thieutien shows instead.
        if (PlayerPrefs.GetInt("tongkho") == 500 && Gold.instance.tongvang >= 300) {
            // Both the manager's tongmax and the stored key change, so this session and the next
            // Awake agree.
            managerWareHouse.instance.tongmax = 1000;
            PlayerPrefs.SetInt("tongkho", 1000);
            Gold.instance.giamvang(300);
            slider.minValue = 0;
            slider.maxValue = PlayerPrefs.GetInt("tongkho");
            dialogupgrade.SetActive(false);
            GameObject.Find("nenden").transform.localScale = Vector3.zero;
            TouchCamera.instance.cam = true;
        }
        else if (Gold.instance.tongvang < 300 && PlayerPrefs.GetInt("tongkho") == 500) {
            StartCoroutine(thieu());
            dialogupgrade.SetActive(false);
            GameObject.Find("nenden").transform.localScale = Vector3.zero;
            TouchCamera.instance.cam = true;
        }
        else if (PlayerPrefs.GetInt("tongkho") != 500) {
            StartCoroutine(full());
            dialogupgrade.SetActive(false);
            GameObject.Find("nenden").transform.localScale = Vector3.zero;
            TouchCamera.instance.cam = true;
        }
    }
    IEnumerator thieu() {
        thieutien.SetActive(true);
        yield return new WaitForSeconds(1);
        thieutien.SetActive(false);
    }
    IEnumerator full() {
        maxcap.SetActive(true);
        yield return new WaitForSeconds(1);
        maxcap.SetActive(false);
    }
    /// <summary>
    /// Closes the dialog without upgrading and gives camera input back.
    /// </summary>
    public void tat() {
        TouchCamera.instance.cam = true;
        GameObject.Find("nenden").transform.localScale = Vector3.zero;
        dialogupgrade.SetActive(false);
    }
}
