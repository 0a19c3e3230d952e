/*
 * Handles a press on the bom dialog, which first hides itself by zero scale. With bom stock above
 * zero it awards 10 exp, adds the saved tree name to the cleared-tree list, spends one bom and
 * runs the removal coroutine; with no stock it flashes txtthieu for 1.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
public class huycay : MonoBehaviour, IPointerDownHandler
{
    public bool check;
    public static huycay instance;
    public GameObject txtthieu;
    private void Awake()
    {
        instance = this;
        check = true;
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        if (managerWareHouse.instance.bom > 0)
        {
            KinhNghiem.instance.tangexp(10);
            // The list shares the demcayrung counter with the other handlers: at 3 this writes
            // cay3 and raises the counter to 4.
            PlayerPrefs.SetString("cay" + PlayerPrefs.GetInt("demcayrung"), PlayerPrefs.GetString("huycayrungbom"));
            PlayerPrefs.SetInt("demcayrung", PlayerPrefs.GetInt("demcayrung") + 1);
            gameObject.transform.localScale = Vector3.zero;
            managerWareHouse.instance.giambom();
            StartCoroutine(bom());
        }
        else
        {
            gameObject.transform.localScale = Vector3.zero;
            check = true;
            StartCoroutine(thieu());
        }
    }
    IEnumerator thieu()
    {
        txtthieu.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        txtthieu.SetActive(false);
    }
    IEnumerator bom()
    {
        // While this is false, CayNho won't open the bom dialog; that lasts until the tree is
        // destroyed 0.7 s later.
        check = false;
        GameObject.Find(PlayerPrefs.GetString("huycayrungbom")).transform.GetChild(0).gameObject.SetActive(true); // hien ra bui bui
        yield return new WaitForSeconds(.7f);
        Destroy(GameObject.Find(PlayerPrefs.GetString("huycayrungbom")));
        check = true;

    }
}
