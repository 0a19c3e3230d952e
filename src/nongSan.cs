/*
 * Fills the storehouse goods list at startup. It clones the template row 41 times under the
 * template's parent, sets each clone's icon from mangNongSan.nongSan at the same index, names the
 * clone after the good, and then hides the template. The names cover crops, baked and grilled
 * goods, and the dairy goods cheese, milk, applemilk and peachmilk next to thungsua.
 */
using UnityEngine;
using UnityEngine.UI;
public class nongSan : MonoBehaviour
{
    public GameObject item;
     
    public void Start()
    {
        
        // Requires at least 41 sprites in mangNongSan.nongSan, ordered to match the names assigned
        // below.
        for (int i = 0; i < 41; i++)
        {
            GameObject go = Instantiate(item);
            // Passing false keeps the template's local layout on the clone.
            go.transform.SetParent(item.transform.parent,false);
            // The icon goes on child 0's Image, so the row template needs an Image as its first
            // child.
            go.transform.GetChild(0).GetComponent<Image>().sprite = mangNongSan.instance.nongSan[i];
            if(i==0)
            {
                // managerNhaNongSan.instance.i is reassigned on every pass and ends at 40.
                managerNhaNongSan.instance.i = i;
                go.name = "lua";
            }
             if(i==1)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "ngo";
            }
             if(i==2)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "dua";
            }
             if(i==3)
            {
                managerNhaNongSan.instance.i = i;
                 go.name = "khoai";
            }
             if(i==4)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "mia";
            }
             if(i==5)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "cachua";
            }
             if(i==6)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "tao";
            }
             if(i==7)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "dao";
            }
             if(i==8)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "le";
            }
             if(i==9)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "matong1";
            }
             if(i==10)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "matong2";
            }
             if(i==11)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "banhmi1";
            }
             if(i==12)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "banhmi2";
            }
             if(i==13)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "banhmi3";
            }
             if(i==14)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "banhmi4";
            }
             if(i==15)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "applepie";
            }
             if(i==16)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "cookies";
            }
             if(i==17)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "cupcake";
            }
             if(i==18)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "pancake";
            }
             if(i==19)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "meatsheep";
            }
            if(i==20)
            {
                managerNhaNongSan.instance.i = i;
                  go.name = "meatpig";
            }
             if(i==21)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "meatduck";
            }
             if(i==22)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "egg";
            }
        
             if(i==23)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "grillsheep";
            }
             if(i==24)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "grillpig";
            }
             if(i==25)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "toastduck";
            }
             if(i==26)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "pizza1";
            }
             if(i==27)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "pizza2";
            }
             if(i==28)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "pizza3";
            }
             if(i==29)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "pizza4";
            }
             if(i==30)
            {
                managerNhaNongSan.instance.i = i;
                // Indexes 30 to 33 carry the names of the four goods MilkFactory adds on
                // collection, and index 34 carries the name thungsua, the stock it spends.
                go.name = "cheese";
            }
             if(i==31)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "milk";
            }

            if(i==32)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "applemilk";
            }
            if(i==33)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "peachmilk";
            }
             if(i==34)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "thungsua";
            }

            if(i==35)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "ot";
            }
            if(i==36)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "rau";
            }
            if(i==37)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "tuongot";
            }
            if(i==38)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "nam";
            }
            if(i==39)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "hanh";
            }
            if(i==40)
            {
                managerNhaNongSan.instance.i = i;
                go.name = "tom";
            }
        }
      
       // Hiding the template last leaves only the 41 clones visible.
       item.SetActive(false);
    }
}
