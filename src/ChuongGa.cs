/*
 * Runs a chicken pen whose children 0 to 3 are chickens that are bought one at a time for 20 gold
 * each. Start turns back on those recorded under "tongga". A Fire1 release over the pen buys the
 * next chicken while an object tagged "conga" overlaps the pen's trigger. Every release, bought or
 * not, also moves the "dialoggaan" dialog onto the pen at scale one, showing the warehouse chicken
 * food count. Update shows child 6 while any of the four chickens reports kiemtra.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChuongGa : MonoBehaviour
{
    public GameObject dialog;
    public Text text;
    /// <summary>
    /// Next child index to activate. The stored "tongga" holds the last index bought, so Start adds
    /// one after restoring.
    /// </summary>
    public int tang;
    public bool check;
    void Start()
    {
        check = false;
        dialog = GameObject.Find("dialoggaan");
        text = GameObject.Find("txtgaan").GetComponent<Text>();
        tang = 0;
        if (PlayerPrefs.HasKey("tongga"))
        {
            tang = PlayerPrefs.GetInt("tongga");
            // Example: a stored 1 reactivates children 0 and 1 and sets tang to 2.
            for (int i = 0; i <= tang; i++)
            {
                transform.GetChild(i).gameObject.SetActive(true);
            }
            tang++;
        }
    }
    void Update()
    {

        // Children 4 and 5 are not read here; only the first four are expected to carry ConGa.
        if (transform.GetChild(0).GetComponent<ConGa>().kiemtra || transform.GetChild(1).GetComponent<ConGa>().kiemtra || transform.GetChild(2).GetComponent<ConGa>().kiemtra || transform.GetChild(3).GetComponent<ConGa>().kiemtra)
        {
            transform.GetChild(6).gameObject.SetActive(true);
        }
        if (!transform.GetChild(0).GetComponent<ConGa>().kiemtra && !transform.GetChild(1).GetComponent<ConGa>().kiemtra && !transform.GetChild(2).GetComponent<ConGa>().kiemtra && !transform.GetChild(3).GetComponent<ConGa>().kiemtra)
        {
            transform.GetChild(6).gameObject.SetActive(false);
        }
    }

    void OnMouseOver()
    {
        if (Input.GetButtonUp("Fire1"))
        {
            if (check)
            {
                // With tang at 4 all four chickens are owned and the click only opens the dialog.
                if (tang < 4)
                {
                    if (Gold.instance.tongvang >= 20)
                    {
                        check = false;
                        transform.GetChild(tang).gameObject.SetActive(true);
                        PlayerPrefs.SetInt("tongga", tang);
                        Gold.instance.giamvang(20);
                        tang++;
                    }
                }
            }
            // Reset even when no purchase happened, so the trigger must be entered again to buy.
            check = false;
            text.text = managerWareHouse.instance.foodchicken.ToString();
            dialog.transform.position = gameObject.transform.position;
            dialog.transform.localScale = new Vector3(1, 1, 1);
        }
    }



    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "conga")
        {
            check = true;
        }
    }

    void OnTriggerExit2D(Collider2D target)
    {
        if (target.tag == "conga")
        {
            check = false;
        }
    }
}
