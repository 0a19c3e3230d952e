/*
 * Runs a sheep pen whose children 0 to 3 are sheep that are bought one at a time. Start turns back
 * on the sheep already recorded under "tongcuu". A Fire1 release over the pen sells the next sheep
 * for 60 gold while an object tagged "concuu" is inside the pen's trigger. Every such release also
 * moves the "dialogcuuan" dialog onto the pen at scale one, with the warehouse sheep food count as
 * its text. Update keeps child 6 active while any of the four sheep has kiemtra set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChuongCuu : MonoBehaviour
{
    public GameObject dialog;
    public Text text;
    /// <summary>
    /// Index of the next sheep child to activate. The saved "tongcuu" holds the index of the last
    /// sheep bought, which is one lower.
    /// </summary>
    public int tang;
    public bool check;
    void Start()
    {
        check = false;
        dialog = GameObject.Find("dialogcuuan");
        text = GameObject.Find("txtcuuan").GetComponent<Text>();
        if (PlayerPrefs.HasKey("tongcuu"))
        {
            tang = PlayerPrefs.GetInt("tongcuu");
            // Example: a saved 2 turns on children 0, 1 and 2 and leaves tang at 3.
            for (int i = 0; i <= tang; i++)
            {
                transform.GetChild(i).gameObject.SetActive(true);
            }
            tang++;
        }
    }

    void OnMouseOver()
    {
        if (Input.GetButtonUp("Fire1"))
        {
            // Once tang reaches 4, every sheep slot is filled and the pen sells no more.
            if (check && tang < 4 && Gold.instance.tongvang >= 60)
            {
                Gold.instance.giamvang(60);
                transform.GetChild(tang).gameObject.SetActive(true);
                PlayerPrefs.SetInt("tongcuu", tang);
                tang++;
                check = false;
            }
            text.text = managerWareHouse.instance.foodsheep.ToString();
            dialog.transform.position = gameObject.transform.position;
            dialog.transform.localScale = new Vector3(1, 1, 1);
            // Cleared on every release, so a further purchase needs a new trigger entry.
            check = false;
        }

    }

    void Update()
    {
        if (transform.GetChild(0).GetComponent<ConCuu>().kiemtra || transform.GetChild(1).GetComponent<ConCuu>().kiemtra || transform.GetChild(2).GetComponent<ConCuu>().kiemtra || transform.GetChild(3).GetComponent<ConCuu>().kiemtra)
        {
            transform.GetChild(6).gameObject.SetActive(true);
        }
        if (!transform.GetChild(0).GetComponent<ConCuu>().kiemtra && !transform.GetChild(1).GetComponent<ConCuu>().kiemtra && !transform.GetChild(2).GetComponent<ConCuu>().kiemtra && !transform.GetChild(3).GetComponent<ConCuu>().kiemtra)
        {
            transform.GetChild(6).gameObject.SetActive(false);
        }
    }


    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "concuu")
        {
            check = true;
        }
    }

    void OnTriggerExit2D(Collider2D target)
    {
        if (target.tag == "concuu")
        {
            check = false;
        }
    }
}
