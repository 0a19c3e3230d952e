/*
 * Handles a press on the riu dialog, which hides itself by zero scale. With riu stock it awards 10
 * exp, adds the saved tree to the cleared-tree list and spends one riu. It then shows child 2,
 * enables child 1's Animator after 0.1 s and destroys the tree 1 s later. With no stock it flashes
 * txtthieu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
public class huycayriu : MonoBehaviour, IPointerDownHandler
{
    public static huycayriu instance;
    public bool check;
    public GameObject txtthieu;
    private void Awake()
    {
        instance = this;
        check = true;
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        if (managerWareHouse.instance.riu > 0)
        {
            KinhNghiem.instance.tangexp(10);
            // Writes cay plus the current demcayrung count, then advances the count that the other
            // handlers also use.
            PlayerPrefs.SetString("cay" + PlayerPrefs.GetInt("demcayrung"), PlayerPrefs.GetString("huycayrungriu"));
            PlayerPrefs.SetInt("demcayrung", PlayerPrefs.GetInt("demcayrung") + 1);
            gameObject.transform.localScale = Vector3.zero;
            managerWareHouse.instance.giamriu();
            StartCoroutine(caynho());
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
    IEnumerator caynho()
    {
        // Keeps CayNho from opening the riu dialog for the 1.1 s until the tree is destroyed.
        check = false;
        GameObject.Find(PlayerPrefs.GetString("huycayrungriu")).transform.GetChild(2).gameObject.SetActive(true); // hien ra bui bui
        yield return new WaitForSeconds(.1f);
        GameObject.Find(PlayerPrefs.GetString("huycayrungriu")).transform.GetChild(1).GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(1f);
        Destroy(GameObject.Find(PlayerPrefs.GetString("huycayrungriu")));
        check = true;
    }
}
