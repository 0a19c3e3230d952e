/*
 * Builds the order list at Awake by cloning the donhang template 35 times under its parent and
 * giving each clone's first child Image the sprite mangNongSan.instance.nongSan[i], then destroys
 * the template.
 */
using UnityEngine;
using UnityEngine.UI;

public class mangdonhang : MonoBehaviour
{
    public GameObject donhang;

    void Awake()
    {

        for (int i = 0; i < 35; i++)
        {

            GameObject username = Instantiate(donhang);
            username.transform.SetParent(donhang.transform.parent, false);
            username.transform.localScale = new Vector3(1, 1, 1);
            username.transform.GetChild(0).GetComponent<Image>().sprite = mangNongSan.instance.nongSan[i];
            itemdonhang.instance.id = i;
        }

        //huy object
        Destroy(donhang);
    }
}
