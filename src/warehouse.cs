/*
 * Builds the warehouse list at startup. It clones the template row 17 times under the template's
 * own parent, gives each clone the sprite at the same index in mangItemNhaKho and a fixed name,
 * then hides the template.
 */
using UnityEngine;
using UnityEngine.UI;

public class warehouse : MonoBehaviour
{
    public GameObject item;
    void Start()
    {
        
        // The loop bound requires at least 17 sprites in mangItemNhaKho.item, and the index,
        // sprite and name must line up.
        for (int i = 0; i < 17; i++)
        {
            GameObject go = Instantiate(item);
            // Passing false keeps the clone's local layout values instead of its world position.
            go.transform.SetParent(item.transform.parent,false);
            // The icon goes on child 0's Image, so the row template needs an Image as its first
            // child.
            go.transform.GetChild(0).GetComponent<Image>().sprite = mangItemNhaKho.instance.item[i];
            if(i==0)
            {
                // managerWareHouse.instance.i is overwritten on each pass, so after the loop it
                // holds 16.
                managerWareHouse.instance.i = i;
                 go.name= "axe";
            }
            if(i==1)
            {
                managerWareHouse.instance.i = i;
                 go.name= "dynamite";
            }
            if(i==2)
            {
                managerWareHouse.instance.i = i;
                 go.name= "pickaxe";
            }
            if(i==3)
            {
                managerWareHouse.instance.i = i;
                 go.name= "handsaw";
            }
            if(i==4)
            {
                managerWareHouse.instance.i = i;
                 go.name= "lua";
            }
            if(i==5)
            {
                managerWareHouse.instance.i = i;
                go.name= "ngo";
            }
            if(i==6)
            {
                managerWareHouse.instance.i = i;
                go.name="dua";
            }
            if(i==7)
            {
                managerWareHouse.instance.i = i;
                go.name = "khoai";
            }
            if(i==8)
            {
                managerWareHouse.instance.i = i;
                go.name="mia";
            }
            if(i==9)
            {
                managerWareHouse.instance.i = i;
                go.name="cachua";
            }
            if(i==10)
            {
                managerWareHouse.instance.i = i;
                go.name="chickenfood";
            }
            if(i==11)
            {
                managerWareHouse.instance.i = i;
                go.name="duckfood";
            }
            if(i==12)
            {
                managerWareHouse.instance.i = i;
                go.name="cowfood";
            }
            if(i==13)
            {
                managerWareHouse.instance.i = i;
                 go.name="pigfood";
            }
            if(i==14)
            {
                managerWareHouse.instance.i = i;
                go.name="botmy";
            }
            if(i==15)
            {
                managerWareHouse.instance.i = i;
                go.name="duong";
            }
            if(i==16)
            {
                managerWareHouse.instance.i = i;
                go.name="foodsheep";
            }
        }

       // Hidden last, so the template never shows as a row but still serves as the source for the
       // clones.
       item.SetActive(false);
    }
}
