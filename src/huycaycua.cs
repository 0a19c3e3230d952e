/*
 * Handles a press on the cua dialog, which hides itself by zero scale. With cua stock it records
 * the saved tree in the cleared-tree list, awards 10 exp and spends one cua. It then shows child 2
 * of the tree, enables child 1's Animator after 0.1 s and destroys the tree 1 s later. With no
 * stock it flashes txtthieu for 1.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
public class huycaycua : MonoBehaviour, IPointerDownHandler
{
    public static huycaycua instance;
    public bool check;
    public GameObject txtthieu;
    private void Awake()
    {
        instance = this;
        check = true;
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        if (managerWareHouse.instance.cua > 0)
        {
            // Writes cay plus the current demcayrung count, then advances the count, before the
            // exp and stock changes.
            PlayerPrefs.SetString("cay" + PlayerPrefs.GetInt("demcayrung"), PlayerPrefs.GetString("huycayrungcua"));
            PlayerPrefs.SetInt("demcayrung", PlayerPrefs.GetInt("demcayrung") + 1);
            KinhNghiem.instance.tangexp(10);
            gameObject.transform.localScale = Vector3.zero;
            managerWareHouse.instance.giamcua();
            StartCoroutine(cayto());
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
        Debug.Log("aa");
        txtthieu.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        txtthieu.SetActive(false);
    }
    IEnumerator cayto()
    {
        // Keeps CayNho from opening the cua dialog for the 1.1 s until Destroy runs.
        check = false;
        GameObject.Find(PlayerPrefs.GetString("huycayrungcua")).transform.GetChild(2).gameObject.SetActive(true); // hien ra bui bui
        yield return new WaitForSeconds(.1f);
        GameObject.Find(PlayerPrefs.GetString("huycayrungcua")).transform.GetChild(1).GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(1f);
        Destroy(GameObject.Find(PlayerPrefs.GetString("huycayrungcua")));
        check = true;
    }
}
