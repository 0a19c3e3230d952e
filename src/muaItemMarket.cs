/*
 * Handles a press on one market item button, where id selects the item and its price: 0 riu 100, 1
 * bom 250, 2 cuocchim 200, 3 cua 120. With enough gold it adds one to the warehouse count, charges
 * the price through Gold, flashes the button and spawns a copy of mua showing the item sprite.
 * Otherwise it spawns kdutien at the same spot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class muaItemMarket : MonoBehaviour, IPointerDownHandler {
    public int id;
    public GameObject mua;
    public GameObject kdutien;
    public Sprite riu, cua, bom, cuocchim;
    /// <summary>
    /// Drops the Image alpha to 80 of 255 for 0.1 seconds as press feedback, then restores it to
    /// fully opaque.
    /// </summary>
    public IEnumerator click() {
        transform.GetComponent<Image>().color = new Color32(255, 255, 255, 80);
        yield return new WaitForSeconds(0.1f);
        transform.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
    }
    public void OnPointerDown(PointerEventData eventData) {
        if (id == 0) {
            // The test is >=, so gold equal to the price is enough; with tongvang at 150, id 0
            // succeeds while id 1 spawns kdutien.
            if (Gold.instance.tongvang >= 100) {
                managerWareHouse.instance.tangriu();
                Gold.instance.giamvang(100);
                StartCoroutine(click());
                // The sprite is set on mua itself before cloning, so the new copy carries the
                // chosen item's sprite in its first child.
                mua.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = riu;
                Instantiate(mua, new Vector3(0, -2.65f, 0), Quaternion.identity);
            }
            else {
                Instantiate(kdutien, new Vector3(0, -2.65f, 0), Quaternion.identity);
            }
        }
        if (id == 1) {
            if (Gold.instance.tongvang >= 250) {
                StartCoroutine(click());
                managerWareHouse.instance.tangbom();
                Gold.instance.giamvang(250);
                mua.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = bom;
                Instantiate(mua, new Vector3(0, -2.65f, 0), Quaternion.identity);
            }
            else {
                Instantiate(kdutien, new Vector3(0, -2.65f, 0), Quaternion.identity);
            }
        }
        if (id == 2) {
            if (Gold.instance.tongvang >= 200) {
                StartCoroutine(click());
                managerWareHouse.instance.tangcuocchim();
                Gold.instance.giamvang(200);
                mua.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = cuocchim;
                Instantiate(mua, new Vector3(0, -2.65f, 0), Quaternion.identity);
            }
            else {
                Instantiate(kdutien, new Vector3(0, -2.65f, 0), Quaternion.identity);
            }
        }
        if (id == 3) {
            if (Gold.instance.tongvang >= 120) {
                StartCoroutine(click());
                managerWareHouse.instance.tangcua();
                Gold.instance.giamvang(120);
                mua.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = cua;
                Instantiate(mua, new Vector3(0, -2.65f, 0), Quaternion.identity);
            }
            else {
                Instantiate(kdutien, new Vector3(0, -2.65f, 0), Quaternion.identity);
            }
        }
    }
}
