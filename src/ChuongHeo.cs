/*
 * Runs a pig pen whose children 0 to 3 are pigs that are bought one at a time for 50 gold each.
 * Start restores the pigs counted under "tongheo". A Fire1 release over the pen buys the next pig
 * while an object tagged "conheo" is inside the pen's trigger. Each release also moves the
 * "dialogheoan" dialog to the pen at scale one, with the warehouse pig food count as its text.
 * Every frame, Update turns child 6 on if any of the four pigs has kiemtra set, and off if none
 * has.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChuongHeo : MonoBehaviour
{
    public GameObject dialog;
    public Text text;
    /// <summary>
    /// Index of the next pig child. The saved "tongheo" holds the last bought index, one below
    /// this.
    /// </summary>
    public int tang;
    public bool check;
    void Start()
    {
        check = false;
        tang = 0;
        dialog = GameObject.Find("dialogheoan");
        text = GameObject.Find("txtheoan").GetComponent<Text>();
        if (PlayerPrefs.HasKey("tongheo"))
        {
            tang = PlayerPrefs.GetInt("tongheo");
            // Example: a saved 3 reactivates all four pigs and sets tang to 4, which blocks
            // further purchases.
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
            if (check)
            {
                if (tang < 4)
                {
                    if (Gold.instance.tongvang >= 50)
                    {
                        // Cleared before the purchase completes, so one trigger entry buys at most
                        // one pig.
                        check = false;
                        transform.GetChild(tang).gameObject.SetActive(true);
                        PlayerPrefs.SetInt("tongheo", tang);
                        Gold.instance.giamvang(50);
                        tang++;
                    }
                }
            }
            text.text = managerWareHouse.instance.foodpig.ToString();
            dialog.transform.position = gameObject.transform.position;
            dialog.transform.localScale = new Vector3(1, 1, 1);
            // Also cleared when the purchase fails for lack of gold or room.
            check = false;
        }

    }

    void Update()
    {

        // Reads all four pig components even when some pigs are inactive and not yet bought.
        if (transform.GetChild(0).GetComponent<ConHeo>().kiemtra || transform.GetChild(1).GetComponent<ConHeo>().kiemtra || transform.GetChild(2).GetComponent<ConHeo>().kiemtra || transform.GetChild(3).GetComponent<ConHeo>().kiemtra)
        {
            transform.GetChild(6).gameObject.SetActive(true);
        }
        if (!transform.GetChild(0).GetComponent<ConHeo>().kiemtra && !transform.GetChild(1).GetComponent<ConHeo>().kiemtra && !transform.GetChild(2).GetComponent<ConHeo>().kiemtra && !transform.GetChild(3).GetComponent<ConHeo>().kiemtra)
        {
            transform.GetChild(6).gameObject.SetActive(false);
        }
        
    }




    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "conheo")
        {
            check = true;
        }
    }

    void OnTriggerExit2D(Collider2D target)
    {
        if (target.tag == "conheo")
        {
            check = false;
        }
    }
}
