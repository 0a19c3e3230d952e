/*
 * Switches its sprite to full or empty depending on whether the stored "kinhnghiem" value has
 * reached 250, and on a tap either opens a dialog or briefly shows a notice.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class marketScripts : MonoBehaviour {
    public GameObject dialog;
    public GameObject dialoghien;
    public int time;
    public Text hour, min, sec;
    public Sprite full, empty;
    public SpriteRenderer spr;
    public int timehien;
    public bool check;
    public Vector3 vt1, vt2;
    private void Awake() {
        spr = GetComponent<SpriteRenderer>();
    }
    private void Update() {
        if (PlayerPrefs.GetInt("kinhnghiem") >= 250) {
            spr.sprite = full;
        }
        else {
            spr.sprite = empty;
        }
    }
    private void OnMouseDown() {
        vt1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
    /// <summary>
    /// Down and up positions are compared in world space; a move under 0.1 units counts as a tap,
    /// so dragging across the object opens nothing.
    /// </summary>
    public void OnMouseUp() {
        vt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        if (Vector3.Distance(vt1, vt2) < 0.1) {
            if (PlayerPrefs.GetInt("kinhnghiem") >= 250) {
                // At 250 or more, camera input is turned off while the dialog and the nenden
                // backdrop are scaled up to show; below that, camera input stays on and dialoghien
                // appears for 2 seconds.
                TouchCamera.instance.cam = false;
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialog.transform.localScale = new Vector3(1, 1, 1);
            }
            else {
                TouchCamera.instance.cam = true;
                StartCoroutine(hien());
            }
        }
    }
    IEnumerator hien() {
        dialoghien.SetActive(true);
            yield return new WaitForSeconds(2);
        dialoghien.SetActive(false);
    }
}
