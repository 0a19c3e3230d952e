/*
 * Every frame, shows or hides overlays on children 4 to 7 based on current stock, so an entry's
 * overlay goes away as soon as its ingredients are present and comes back when they run out. An
 * active child marks an entry that can't be made yet. The id chooses the rule set, and any id
 * other than 0 or 1 changes nothing.
 */
using UnityEngine;

public class lockBake : MonoBehaviour
{
    public int id;
    // Update is called once per frame
    void Update()
    {
        if (id == 0)
        {
            // With id 0, children 4 to 7 need botmy above 1, 2, 3 and 4. For example, botmy 3
            // clears children 4 and 5 and keeps 6 and 7 active.
            if (managerWareHouse.instance.botmy > 1)
            {
                transform.GetChild(4).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(4).gameObject.SetActive(true);
            }

            if (managerWareHouse.instance.botmy > 2)
            {
                transform.GetChild(5).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(5).gameObject.SetActive(true);
            }

            if (managerWareHouse.instance.botmy > 3)
            {
                transform.GetChild(6).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(6).gameObject.SetActive(true);
            }

            if (managerWareHouse.instance.botmy > 4)
            {
                transform.GetChild(7).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(7).gameObject.SetActive(true);
            }

        }
        if (id == 1)
        {
            // With id 1, children 4 and 5 need at least one sugar plus more than 2 tao or khoai,
            // and children 6 and 7 need botmy above 1 plus more than 2 egg or more than 1 matong2.
            if(managerWareHouse.instance.sugar > 0 && managerNhaNongSan.instance.tao > 2)
            {
                transform.GetChild(4).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(4).gameObject.SetActive(true);
            }

            if (managerWareHouse.instance.sugar > 0 && managerNhaNongSan.instance.khoai > 2)
            {
                transform.GetChild(5).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(5).gameObject.SetActive(true);
            }

            if (managerWareHouse.instance.botmy > 1 && managerNhaNongSan.instance.egg > 2)
            {
                transform.GetChild(6).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(6).gameObject.SetActive(true);
            }

            if (managerWareHouse.instance.botmy > 1 && managerNhaNongSan.instance.matong2 > 1)
            {
                transform.GetChild(7).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(7).gameObject.SetActive(true);
            }
        }
    }
}
