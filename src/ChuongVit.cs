/*
 * Runs a duck pen whose children 0 to 3 are ducks that are bought one at a time for 40 gold each.
 * Start restores the ducks recorded under "tongvit". OnMouseUp only moves the "dialogvitan" dialog
 * onto the pen with the warehouse duck food count. Buying happens in OnMouseOver on a left-button
 * release while an object tagged "convit" overlaps the pen. Update keeps child 6 active while any
 * of the four ducks has kiemtra.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChuongVit : MonoBehaviour
{
    public GameObject dialog;
    public Text text;
    /// <summary>
    /// Next duck child to activate. The saved "tongvit" is the last activated index, one below
    /// this.
    /// </summary>
    public int tang;
    public bool check;
    void Start()
    {
        dialog = GameObject.Find("dialogvitan");
        text = GameObject.Find("txtvitan").GetComponent<Text>();
        if (PlayerPrefs.HasKey("tongvit"))
        {
            tang = PlayerPrefs.GetInt("tongvit");
            // Example: a saved 0 reactivates child 0 only and leaves tang at 1.
            for (int i = 0; i <= tang; i++)
            {
                transform.GetChild(i).gameObject.SetActive(true);
            }
            tang++;
        }
    }

    /// <summary>
    /// Unlike the purchase path, this runs on any release after a press on the pen, whether or not
    /// a duck overlaps.
    /// </summary>
    void OnMouseUp()
    {
        text.text = managerWareHouse.instance.foodduck.ToString();
        dialog.transform.position = gameObject.transform.position;
        dialog.transform.localScale = new Vector3(1, 1, 1);
    }

    void Update()
    {
        if (transform.GetChild(0).GetComponent<ConVit>().kiemtra || transform.GetChild(1).GetComponent<ConVit>().kiemtra || transform.GetChild(2).GetComponent<ConVit>().kiemtra || transform.GetChild(3).GetComponent<ConVit>().kiemtra)
        {
            transform.GetChild(6).gameObject.SetActive(true);
        }
        if (!transform.GetChild(0).GetComponent<ConVit>().kiemtra && !transform.GetChild(1).GetComponent<ConVit>().kiemtra && !transform.GetChild(2).GetComponent<ConVit>().kiemtra && !transform.GetChild(3).GetComponent<ConVit>().kiemtra)
        {
            transform.GetChild(6).gameObject.SetActive(false);
        }
    }


    // The release is read once a frame, over the pen, while a duck lies on it (check); physics
    // only tells whether one does.
    void OnMouseOver()
    {
        if (check)
        {
            if (Input.GetMouseButtonUp(0))
            {
                // Dropped on every release. OnTriggerStay2D sets it again on the next physics step
                // if the duck is still inside.
                check = false;
                // At 4, all duck slots are in use and the release buys nothing.
                if (tang < 4)
                {
                    if (Gold.instance.tongvang >= 40)
                    {
                        Gold.instance.giamvang(40);
                        transform.GetChild(tang).gameObject.SetActive(true);
                        PlayerPrefs.SetInt("tongvit", tang);
                        tang++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Stay, not Enter, so check is refreshed continually while the duck remains in the trigger.
    /// </summary>
    void OnTriggerStay2D(Collider2D target)
    {
        if (target.tag == "convit")
        {
            check = true;
        }
    }

    void OnTriggerExit2D(Collider2D target)
    {
        if (target.tag == "convit")
        {
            check = false;
        }
    }
}
