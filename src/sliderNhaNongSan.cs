/*
 * Shows the fill of the nongsan store as a slider bound to managerNhaNongSan.instance.tong, and
 * runs the capacity upgrade dialog. An upgrade costs 300 gold and is allowed only when the stored
 * "tongnongsan" capacity is exactly 500, which it raises to 1000.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class sliderNhaNongSan : MonoBehaviour {
    public Slider slider;
    public GameObject thieutien;
    public GameObject nangcapnongsan;
    public GameObject maxcap;
    public bool check;
    private void Start() {
        slider.maxValue = PlayerPrefs.GetInt("tongnongsan");
        slider.minValue = 0;
    }
    private void Update() {
        slider.value = managerNhaNongSan.instance.tong;
    }
    public void nangcap() {
        nangcapnongsan.SetActive(true);
        // Hiding by scale rather than SetActive keeps this object active, so its Update and the
        // message coroutines started from nangcap2 keep running.
        gameObject.transform.localScale = Vector3.zero;
    }
    public void nangcap2() {
        // Four branches by capacity and gold; each one hides the nenden backdrop, turns camera
        // input back on and closes the dialog. Any capacity other than 500, including 0 when the
        // key was never set, shows maxcap whatever the gold.
        if (Gold.instance.tongvang >= 300 && PlayerPrefs.GetInt("tongnongsan") == 500) {
            Gold.instance.giamvang(300);
            managerNhaNongSan.instance.tongmax = 1000;
            PlayerPrefs.SetInt("tongnongsan", 1000);
            // The range is set only in Start and here, so it has to be refreshed after the
            // upgrade.
            slider.maxValue = PlayerPrefs.GetInt("tongnongsan");
            slider.minValue = 0;
            nangcapnongsan.SetActive(false);
            GameObject.Find("nenden").transform.localScale = Vector3.zero;
            TouchCamera.instance.cam = true;
        }
        else if (Gold.instance.tongvang < 300 && PlayerPrefs.GetInt("tongnongsan") == 500) {
            nangcapnongsan.SetActive(false);
            StartCoroutine(thieu());
            GameObject.Find("nenden").transform.localScale = Vector3.zero;
            TouchCamera.instance.cam = true;
        }
        else if (PlayerPrefs.GetInt("tongnongsan") != 500 && Gold.instance.tongvang >= 300) {
            GameObject.Find("nenden").transform.localScale = Vector3.zero;
            TouchCamera.instance.cam = true;
            nangcapnongsan.SetActive(false);
            StartCoroutine(max());
        }
        else if (PlayerPrefs.GetInt("tongnongsan") != 500 && Gold.instance.tongvang < 300) {
            GameObject.Find("nenden").transform.localScale = Vector3.zero;
            TouchCamera.instance.cam = true;
            nangcapnongsan.SetActive(false);
            StartCoroutine(max());
        }
    }
    IEnumerator thieu() {
        thieutien.SetActive(true);
        yield return new WaitForSeconds(1);
        thieutien.SetActive(false);
    }
    IEnumerator max() {
        maxcap.SetActive(true);
        yield return new WaitForSeconds(1);
        maxcap.SetActive(false);
    }
    public void tat() {
        GameObject.Find("nenden").transform.localScale = Vector3.zero;
        TouchCamera.instance.cam = true;
        nangcapnongsan.SetActive(false);
    }
}
