/*
 * Handles clicks on a tree object. A release within 0.3 world units of the press counts as a click
 * and opens one of four dialogs, chosen by id and placed over the tree; a longer drag hides all
 * four. A dialog opens only while the matching huycay handler's check flag is true. Opening it
 * saves this object's name and id under that dialog's PlayerPrefs keys, which the handlers and the
 * acua and huriu coroutines read back to find the tree with GameObject.Find.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CayNho : MonoBehaviour
{
    /// <summary>
    /// Each CayNho sets this in Awake, so with several trees it points at whichever one woke last.
    /// </summary>
    public static CayNho instance;
    public GameObject dialogbom, dialogcuocchim, cuochim;
    public GameObject dialogcua, cua;
    public GameObject dialogriu, riu;
    public GameObject txtthieu;
    /// <summary>
    /// 0 picks the bom dialog, 1 cuocchim, 2 cua and 3 riu; any other value opens nothing on a
    /// click.
    /// </summary>
    public int id;
    private void Awake()
    {
        instance = this;
    }
    public Animator cayto, caynho;
    public Vector3 vt1, vt2;


    private void OnMouseDown()
    {
        vt1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
    private void OnMouseUp()
    {
        vt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Example: a press at (0, 0) and a release at (0.2, 0.1) are about 0.22 apart, so this
        // counts as a click.
        if (Vector3.Distance(vt1, vt2) > 0.3)
        {
            dialogbom.transform.localScale = Vector3.zero;
            dialogcuocchim.transform.localScale = Vector3.zero;
            dialogcua.transform.localScale = Vector3.zero;
            dialogriu.transform.localScale = Vector3.zero;
        }
        else
        {
            if (id == 0 && huycay.instance.check == true)
            {
                var a = this.gameObject.transform.position;
                // The dialog takes the tree's x and y but keeps its own z, so it stays at its
                // depth.
                a.z = dialogbom.transform.position.z;
                dialogbom.transform.position = a;
                dialogbom.transform.localScale = new Vector3(1f, 1f, 1f);
                // GameObject.Find returns the first active object with this name, so the later
                // lookups depend on tree names being distinct.
                PlayerPrefs.SetString("huycayrungbom", gameObject.name);
                PlayerPrefs.SetInt("idhuycayrungbom", id);
            }
            if (id == 1 && huycaycuocchim.instance.check == true)
            {
                var a = this.gameObject.transform.position;
                a.z = dialogcuocchim.transform.position.z;
                dialogcuocchim.transform.position = a;
                dialogcuocchim.transform.localScale = new Vector3(1f, 1f, 1f);
                PlayerPrefs.SetString("huycayrungcuocchim", gameObject.name);
                PlayerPrefs.SetInt("idhuycayrungcuocchim", id);
            }
            if (id == 2 && huycaycua.instance.check == true)
            {
                var a = this.gameObject.transform.position;
                a.z = dialogcua.transform.position.z;
                dialogcua.transform.position = a;
                dialogcua.transform.localScale = new Vector3(1f, 1f, 1f);
                PlayerPrefs.SetString("huycayrungcua", gameObject.name);
                PlayerPrefs.SetInt("idhuycayrungcua", id);
            }
            if (id == 3 && huycayriu.instance.check == true)
            {
                var a = this.gameObject.transform.position;
                a.z = dialogriu.transform.position.z;
                dialogriu.transform.position = a;
                dialogriu.transform.localScale = new Vector3(1f, 1f, 1f);
                PlayerPrefs.SetString("huycayrungriu", gameObject.name);
                PlayerPrefs.SetInt("idhuycayrungriu", id);
            }
        }
    }
    public void acua() // hieu ung chang gieng chat
    {
        StartCoroutine(hieuungcua());
    }
    public void huriu()
    {
        StartCoroutine(hieuungriu());
    }
    /// <summary>
    /// Both lookups read the saved name. Children 2 and 1 are taken by index, so the tree's child
    /// order must match.
    /// </summary>
    IEnumerator hieuungcua()
    {
        GameObject.Find(PlayerPrefs.GetString("huycayrungcua")).transform.GetChild(2).gameObject.SetActive(true); // hien ra bui bui
        yield return new WaitForSeconds(.1f);
        GameObject.Find(PlayerPrefs.GetString("huycayrungcua")).transform.GetChild(1).GetComponent<Animator>().SetBool("chatcay", true);
    }
    IEnumerator hieuungriu()
    {
        GameObject.Find(PlayerPrefs.GetString("huycayrungriu")).transform.GetChild(2).gameObject.SetActive(true); // hien ra bui bui
        yield return new WaitForSeconds(.1f);
        GameObject.Find(PlayerPrefs.GetString("huycayrungriu")).transform.GetChild(1).GetComponent<Animator>().SetBool("chatcay", true);
    }
}
