/*
 * Handles a press on the cuocchim dialog, which hides itself by zero scale. With cuocchim stock it
 * awards 10 exp, adds the saved tree to the cleared-tree list, spends one cuocchim and runs danho.
 * Without stock it flashes txtthieu for 1.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
public class huycaycuocchim : MonoBehaviour, IPointerDownHandler
{
    public static huycaycuocchim instance;
    public bool check;
    public GameObject txtthieu;
    private void Awake()
    {
        instance = this;
        check = true;

    }
    public void OnPointerDown(PointerEventData eventData)
    {
        if (managerWareHouse.instance.cuocchim > 0)
        {
            KinhNghiem.instance.tangexp(10);
            // Shares the demcayrung counter with the other handlers, so every cleared tree gets
            // the next cay index.
            PlayerPrefs.SetString("cay" + PlayerPrefs.GetInt("demcayrung"), PlayerPrefs.GetString("huycayrungcuocchim"));
            PlayerPrefs.SetInt("demcayrung", PlayerPrefs.GetInt("demcayrung") + 1);
            gameObject.transform.localScale = Vector3.zero;
            managerWareHouse.instance.giamcuocchim();
            StartCoroutine(danho());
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
    IEnumerator danho()
    {
        // Child 1 appears at once and child 0 after 1 s, and the tree is destroyed 0.5 s later.
        // Until then CayNho opens no cuocchim dialog.
        check = false;
        GameObject.Find(PlayerPrefs.GetString("huycayrungcuocchim")).transform.GetChild(1).gameObject.SetActive(true); // hien ra bui bui
        yield return new WaitForSeconds(1f);
        GameObject.Find(PlayerPrefs.GetString("huycayrungcuocchim")).transform.GetChild(0).gameObject.SetActive(true);
        yield return new WaitForSeconds(.5f);
        Destroy(GameObject.Find(PlayerPrefs.GetString("huycayrungcuocchim")));
        check = true;
    }
}
