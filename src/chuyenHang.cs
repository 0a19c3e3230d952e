/*
 * Runs an order screen for sending goods away on a timed vehicle trip that returns a payment. Its
 * state is kept in PlayerPrefs: "dh" selects one of 35 goods (0 to 34), "soluong" holds the chosen
 * amount, "soluongmax" caps it, and "xechay" is 1 while a trip runs and 2 otherwise. btntang and
 * btngiam change soluong and redraw the total as soluong times the per-good price. btnchuyenhang
 * takes that amount out of the matching managerNhaNongSan stock, hides the panel and starts the
 * xechay coroutine. The coroutine swaps three vehicle objects over 16 seconds, then passes 5 to
 * KinhNghiem and soluong times the same price to Gold.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The methods use managerNhaNongSan.instance, Gold.instance, KinhNghiem.instance,
/// TouchCamera.instance and a scene object named nenden with no null checks, so all of them must
/// exist whenever these methods run.
/// </summary>
public class chuyenHang : MonoBehaviour
{   
    /// <summary>
    /// Label for the current soluong; it is written only when btntang or btngiam actually changes
    /// the value.
    /// </summary>
    public Text soLuong;
    /// <summary>
    /// Label for the order total, soluong times the unit price for the current dh; it keeps its old
    /// text when dh is outside 0 to 34.
    /// </summary>
    public Text thanhTien;
    /// <summary>
    /// xechay shows these three objects one at a time: xekhong before and after a trip, xecohang
    /// for the first 8 seconds and xecotien for the next 8.
    /// </summary>
    public GameObject xekhong;
    public GameObject xecohang;
    public GameObject xecotien;
    // Use this for initialization
    void Start()
    {
        // A trip that was under way when the game closed goes on, so its goods are still paid.
        if (PlayerPrefs.GetInt("xechay") == 1)
        {
            // The coroutine runs the full 16 seconds again instead of resuming where it stopped,
            // and it pays with whatever dh and soluong were saved.
            StartCoroutine(xechay());
        }
        else
        {
            // Any value other than 1 is set to 2, the idle value that xechay also writes when it
            // ends. That includes the 0 that GetInt returns for a missing key.
            PlayerPrefs.SetInt("xechay", 2);
        }
    }

    /// <summary>
    /// Raises soluong by one, but never past soluongmax, then redraws the total. The total is
    /// recalculated even when the cap blocks the step, so a press at the limit still refreshes
    /// thanhTien.
    /// </summary>
    public void btntang()
    {
        // GetInt returns 0 for a missing key, so if soluongmax was never saved the count cannot
        // rise at all.
        if (PlayerPrefs.GetInt("soluong") < PlayerPrefs.GetInt ("soluongmax"))
        {
            PlayerPrefs.SetInt("soluong", PlayerPrefs.GetInt("soluong") + 1);
            soLuong.text = PlayerPrefs.GetInt("soluong").ToString();
        }

        // For a dh from 0 to 34, exactly one of the checks below matches, and it multiplies
        // soluong by that good's unit price. For example, dh 2 with soluong 4 shows 4 * 35 = 140.
        // The same table is repeated in btngiam and in xechay, so a price must be changed in all
        // three places. Otherwise the total shown and the amount paid will differ.
        if (PlayerPrefs.GetInt("dh") == 0)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 20).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 1)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 30).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 2)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 35).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 3)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 40).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 4)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 45).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 5)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 50).ToString();
        }

        if (PlayerPrefs.GetInt("dh") == 6)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 15).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 7)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 20 ).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 8)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 25 ).ToString();
        }

        if (PlayerPrefs.GetInt("dh") == 9)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 90).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 10)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 150).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 11)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 150).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 12)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 170).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 13)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 200).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 14)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 220).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 15)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 250).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 16)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 270).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 17)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 280).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 18)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 300).ToString();
        }

        if (PlayerPrefs.GetInt("dh") == 19)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 85).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 20)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 90).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 21)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 95).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 22)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 65).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 23)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 230).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 24)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 250).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 25)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 270).ToString();
        }

        // dh 26 to 29 have the highest prices in the table; soluong 10 at dh 29 shows 10 * 650 =
        // 6500.
        if (PlayerPrefs.GetInt("dh") == 26)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 500).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 27)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 550).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 28)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 600).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 29)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 650).ToString();
        }

        if (PlayerPrefs.GetInt("dh") == 30)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 200).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 31)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 220).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 32)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 250).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 33)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 270).ToString();
        }
        // dh 34 is the last entry, so a larger dh leaves thanhTien unchanged.
        if (PlayerPrefs.GetInt("dh") == 34)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 65).ToString();
        }
    }

    /// <summary>
    /// Lowers soluong by one but stops at 1, so this button cannot reduce an order to zero. A saved
    /// value of 0 or less is left as it is. The total is then redrawn from the same price table
    /// that btntang uses.
    /// </summary>
    public void btngiam()
    {
        if (PlayerPrefs.GetInt("soluong") > 1)
        {
            PlayerPrefs.SetInt("soluong", PlayerPrefs.GetInt("soluong") - 1);
            soLuong.text = PlayerPrefs.GetInt("soluong").ToString();
        }

        // For example, dh 0 with soluong going from 3 to 2 shows 2 * 20 = 40.
        if (PlayerPrefs.GetInt("dh") == 0)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 20).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 1)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 30).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 2)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 35).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 3)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 40).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 4)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 45).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 5)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 50).ToString();
        }

        if (PlayerPrefs.GetInt("dh") == 6)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 15).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 7)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 20).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 8)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 25).ToString();
        }

        if (PlayerPrefs.GetInt("dh") == 9)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 90).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 10)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 150).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 11)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 150).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 12)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 170).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 13)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 200).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 14)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 220).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 15)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 250).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 16)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 270).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 17)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 280).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 18)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 300).ToString();
        }

        if (PlayerPrefs.GetInt("dh") == 19)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 85).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 20)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 90).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 21)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 95).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 22)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 65).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 23)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 230).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 24)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 250).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 25)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 270).ToString();
        }

        if (PlayerPrefs.GetInt("dh") == 26)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 500).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 27)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 550).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 28)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 600).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 29)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 650).ToString();
        }

        if (PlayerPrefs.GetInt("dh") == 30)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 200).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 31)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 220).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 32)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 250).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 33)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 270).ToString();
        }
        if (PlayerPrefs.GetInt("dh") == 34)
        {
            thanhTien.text = (PlayerPrefs.GetInt("soluong") * 65).ToString();
        }
    }

    /// <summary>
    /// Completes an order: removes soluong units of the good chosen by dh from managerNhaNongSan's
    /// stock, closes the panel and sends the vehicle off. The amount removed here and the amount
    /// later paid both read the same soluong key.
    /// </summary>
    public void btnchuyenhang()
    {
        // Each branch subtracts from the live field on managerNhaNongSan.instance, saves the
        // result under that good's PlayerPrefs key, and then reads it back into the field. The
        // field and the saved value therefore end up equal; for example, lua 12 with soluong 5
        // leaves 7 in both.
        if (PlayerPrefs.GetInt("dh") == 0)
        {
            PlayerPrefs.SetInt("lua", managerNhaNongSan.instance.lua - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.lua = PlayerPrefs.GetInt("lua");
        }
        if (PlayerPrefs.GetInt("dh") == 1)
        {
            PlayerPrefs.SetInt("ngo", managerNhaNongSan.instance.ngo - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.ngo = PlayerPrefs.GetInt("ngo");
        }
        if (PlayerPrefs.GetInt("dh") == 2)
        {
            PlayerPrefs.SetInt("dua", managerNhaNongSan.instance.dua - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.dua = PlayerPrefs.GetInt("dua");
        }
        if (PlayerPrefs.GetInt("dh") == 3)
        {
            PlayerPrefs.SetInt("khoai", managerNhaNongSan.instance.khoai - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.khoai = PlayerPrefs.GetInt("khoai");
        }
        if (PlayerPrefs.GetInt("dh") == 4)
        {
            PlayerPrefs.SetInt("mia", managerNhaNongSan.instance.mia - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.mia = PlayerPrefs.GetInt("mia");
        }
        if (PlayerPrefs.GetInt("dh") == 5)
        {
            PlayerPrefs.SetInt("cachua", managerNhaNongSan.instance.cachua - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.cachua = PlayerPrefs.GetInt("cachua");
        }

        if (PlayerPrefs.GetInt("dh") == 6)
        {
            PlayerPrefs.SetInt("tao", managerNhaNongSan.instance.tao - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.tao = PlayerPrefs.GetInt("tao");
        }
        if (PlayerPrefs.GetInt("dh") == 7)
        {
            PlayerPrefs.SetInt("dao", managerNhaNongSan.instance.dao - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.dao = PlayerPrefs.GetInt("dao");
        }
        if (PlayerPrefs.GetInt("dh") == 8)
        {
            PlayerPrefs.SetInt("le", managerNhaNongSan.instance.le - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.le = PlayerPrefs.GetInt("le");
        }

        // The dh numbering here must match the order of the price tables. For example, index 9 is
        // matong1 in this method and is priced at 90 in btntang, btngiam and xechay.
        if (PlayerPrefs.GetInt("dh") == 9)
        {
            PlayerPrefs.SetInt("matong1", managerNhaNongSan.instance.matong1 - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.matong1 = PlayerPrefs.GetInt("matong1");
        }
        if (PlayerPrefs.GetInt("dh") == 10)
        {
            PlayerPrefs.SetInt("matong2", managerNhaNongSan.instance.matong2 - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.matong2 = PlayerPrefs.GetInt("matong2");
        }
        if (PlayerPrefs.GetInt("dh") == 11)
        {
            PlayerPrefs.SetInt("banhmi1", managerNhaNongSan.instance.banhmi1 - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.banhmi1 = PlayerPrefs.GetInt("banhmi1");
        }
        if (PlayerPrefs.GetInt("dh") == 12)
        {
            PlayerPrefs.SetInt("banhmi2", managerNhaNongSan.instance.banhmi2 - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.banhmi2 = PlayerPrefs.GetInt("banhmi2");
        }
        if (PlayerPrefs.GetInt("dh") == 13)
        {
            PlayerPrefs.SetInt("banhmi3", managerNhaNongSan.instance.banhmi3 - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.banhmi3 = PlayerPrefs.GetInt("banhmi3");
        }
        if (PlayerPrefs.GetInt("dh") == 14)
        {
            PlayerPrefs.SetInt("banhmi4", managerNhaNongSan.instance.banhmi4 - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.banhmi4 = PlayerPrefs.GetInt("banhmi4");
        }
        if (PlayerPrefs.GetInt("dh") == 15)
        {
            PlayerPrefs.SetInt("applepie", managerNhaNongSan.instance.applepie - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.applepie = PlayerPrefs.GetInt("applepie");
        }
        if (PlayerPrefs.GetInt("dh") == 16)
        {
            PlayerPrefs.SetInt("cookies", managerNhaNongSan.instance.cookies - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.cookies = PlayerPrefs.GetInt("cookies");
        }
        if (PlayerPrefs.GetInt("dh") == 17)
        {
            PlayerPrefs.SetInt("cupcake", managerNhaNongSan.instance.cupcake - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.cupcake = PlayerPrefs.GetInt("cupcake");
        }
        if (PlayerPrefs.GetInt("dh") == 18)
        {
            PlayerPrefs.SetInt("pancake", managerNhaNongSan.instance.pancake - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.pancake = PlayerPrefs.GetInt("pancake");
        }

        if (PlayerPrefs.GetInt("dh") == 19)
        {
            PlayerPrefs.SetInt("meatpig", managerNhaNongSan.instance.meatpig - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.meatpig = PlayerPrefs.GetInt("meatpig");
        }
        if (PlayerPrefs.GetInt("dh") == 20)
        {
            PlayerPrefs.SetInt("meatsheep", managerNhaNongSan.instance.meatsheep - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.meatsheep = PlayerPrefs.GetInt("meatsheep");
        }
        if (PlayerPrefs.GetInt("dh") == 21)
        {
            PlayerPrefs.SetInt("meatduck", managerNhaNongSan.instance.meatduck - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.meatduck = PlayerPrefs.GetInt("meatduck");
        }
        if (PlayerPrefs.GetInt("dh") == 22)
        {
            PlayerPrefs.SetInt("egg", managerNhaNongSan.instance.egg - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.egg = PlayerPrefs.GetInt("egg");
        }

        if (PlayerPrefs.GetInt("dh") == 23)
        {
            PlayerPrefs.SetInt("grillpig", managerNhaNongSan.instance.grillpig - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.grillpig = PlayerPrefs.GetInt("grillpig");
        }
        if (PlayerPrefs.GetInt("dh") == 24)
        {
            PlayerPrefs.SetInt("grillsheep", managerNhaNongSan.instance.grillsheep - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.grillsheep = PlayerPrefs.GetInt("grillsheep");
        }
        if (PlayerPrefs.GetInt("dh") == 25)
        {
            PlayerPrefs.SetInt("toastduck", managerNhaNongSan.instance.toastduck - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.toastduck = PlayerPrefs.GetInt("toastduck");
        }

        // dh 26 to 29 correspond to pizza1 to pizza4, the goods priced from 500 to 650 per unit.
        if (PlayerPrefs.GetInt("dh") == 26)
        {
            PlayerPrefs.SetInt("pizza1", managerNhaNongSan.instance.pizza1 - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.pizza1 = PlayerPrefs.GetInt("pizza1");
        }
        if (PlayerPrefs.GetInt("dh") == 27)
        {
            PlayerPrefs.SetInt("pizza2", managerNhaNongSan.instance.pizza2 - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.pizza2 = PlayerPrefs.GetInt("pizza2");
        }
        if (PlayerPrefs.GetInt("dh") == 28)
        {
            PlayerPrefs.SetInt("pizza3", managerNhaNongSan.instance.pizza3 - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.pizza3 = PlayerPrefs.GetInt("pizza3");
        }
        if (PlayerPrefs.GetInt("dh") == 29)
        {
            PlayerPrefs.SetInt("pizza4", managerNhaNongSan.instance.pizza4 - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.pizza4 = PlayerPrefs.GetInt("pizza4");
        }

        if (PlayerPrefs.GetInt("dh") == 30)
        {
            PlayerPrefs.SetInt("cheese", managerNhaNongSan.instance.cheese - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.cheese = PlayerPrefs.GetInt("cheese");
        }
        if (PlayerPrefs.GetInt("dh") == 31)
        {
            PlayerPrefs.SetInt("milk", managerNhaNongSan.instance.milk - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.milk = PlayerPrefs.GetInt("milk");
        }
        if (PlayerPrefs.GetInt("dh") == 32)
        {
            PlayerPrefs.SetInt("applemilk", managerNhaNongSan.instance.applemilk - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.applemilk = PlayerPrefs.GetInt("applemilk");
        }
        if (PlayerPrefs.GetInt("dh") == 33)
        {
            PlayerPrefs.SetInt("peachmilk", managerNhaNongSan.instance.peachmilk - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.peachmilk = PlayerPrefs.GetInt("peachmilk");
        }
        // If dh is outside 0 to 34, no stock is removed, but the lines below still close the panel
        // and start a trip. That trip grants experience and passes no amount to Gold.
        if (PlayerPrefs.GetInt("dh") == 34)
        {
            PlayerPrefs.SetInt("thungsua", managerNhaNongSan.instance.thungsua - PlayerPrefs.GetInt("soluong"));
            managerNhaNongSan.instance.thungsua = PlayerPrefs.GetInt("thungsua");
        }
        // GameObject.Find searches by name on every press and skips inactive objects. An object
        // named nenden must therefore be active in the scene, or the null result throws here.
        GameObject.Find("nenden").transform.localScale = Vector3.zero;
        // Scaling to zero hides the panel but keeps this object active. Unity stops a
        // MonoBehaviour's coroutines when its GameObject is deactivated, so using SetActive(false)
        // here would end the trip before it pays.
        gameObject.transform.localScale = Vector3.zero;
        StartCoroutine(xechay());
        // StartCoroutine runs the coroutine at once up to its first yield, so by this point xechay
        // is already saved as 1 and the loaded vehicle is showing.
        TouchCamera.instance.cam = true;
    }

    /// <summary>
    /// Plays one trip and then settles it. Writing 1 first means that a game closed mid-trip
    /// restarts the trip from Start; 2 is written only after both waits. WaitForSeconds uses scaled
    /// time, so a Time.timeScale of 0 holds the trip in place.
    /// </summary>
    IEnumerator xechay()
    {
        PlayerPrefs.SetInt("xechay", 1);
        xekhong.SetActive(false);
        xecohang.SetActive(true);
        // First 8-second leg, with xecohang showing.
        yield return new WaitForSeconds(8);
        xecohang.SetActive(false);
        xecotien.SetActive(true);
        // Second 8-second leg, with xecotien showing, before the vehicle returns to xekhong.
        yield return new WaitForSeconds(8);
        xecotien.SetActive(false);
        xekhong.SetActive(true);
        // Experience is granted for every trip that finishes, even when dh matches none of the
        // prices below.
        KinhNghiem.instance.tangexp(5);
        // There is no yield between clearing the flag and the payment below, so both happen in the
        // same frame. A restart cannot see the flag cleared without the payment also having been
        // made.
        PlayerPrefs.SetInt("xechay", 2);
        // Payment reads dh and soluong as they are when the trip ends, not as they were when
        // btnchuyenhang ran, so a change to either key during the 16 seconds changes the amount.
        // For example, dh 19 with soluong 6 passes 6 * 85 = 510 to tangvang.
        if (PlayerPrefs.GetInt("dh") == 0)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 20);
        }
        if (PlayerPrefs.GetInt("dh") == 1)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 30);
        }
        if (PlayerPrefs.GetInt("dh") == 2)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 35);
        }
        if (PlayerPrefs.GetInt("dh") == 3)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 40);
        }
        if (PlayerPrefs.GetInt("dh") == 4)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 45);
        }
        if (PlayerPrefs.GetInt("dh") == 5)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 50);
        }

        if (PlayerPrefs.GetInt("dh") == 6)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 15);
        }
        if (PlayerPrefs.GetInt("dh") == 7)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 20);
        }
        if (PlayerPrefs.GetInt("dh") == 8)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 25);
        }

        if (PlayerPrefs.GetInt("dh") == 9)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 90);
        }
        if (PlayerPrefs.GetInt("dh") == 10)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 150);
        }
        // dh 10 and 11 both pay 150 per unit, which matches the totals that btntang and btngiam
        // show for them.
        if (PlayerPrefs.GetInt("dh") == 11)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 150);
        }
        if (PlayerPrefs.GetInt("dh") == 12)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 170);
        }
        if (PlayerPrefs.GetInt("dh") == 13)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 200);
        }
        if (PlayerPrefs.GetInt("dh") == 14)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 220);
        }
        if (PlayerPrefs.GetInt("dh") == 15)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 250);
        }
        if (PlayerPrefs.GetInt("dh") == 16)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 270);
        }
        if (PlayerPrefs.GetInt("dh") == 17)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 280);
        }
        if (PlayerPrefs.GetInt("dh") == 18)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 300);
        }

        if (PlayerPrefs.GetInt("dh") == 19)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 85);
        }
        if (PlayerPrefs.GetInt("dh") == 20)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 90);
        }
        if (PlayerPrefs.GetInt("dh") == 21)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 95);
        }
        if (PlayerPrefs.GetInt("dh") == 22)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 65);
        }
        if (PlayerPrefs.GetInt("dh") == 23)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 230);
        }
        if (PlayerPrefs.GetInt("dh") == 24)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 250);
        }
        if (PlayerPrefs.GetInt("dh") == 25)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 270);
        }

        if (PlayerPrefs.GetInt("dh") == 26)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 500);
        }
        if (PlayerPrefs.GetInt("dh") == 27)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 550);
        }
        if (PlayerPrefs.GetInt("dh") == 28)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 600);
        }
        if (PlayerPrefs.GetInt("dh") == 29)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 650);
        }

        if (PlayerPrefs.GetInt("dh") == 30)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 200);
        }
        if (PlayerPrefs.GetInt("dh") == 31)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 220);
        }
        if (PlayerPrefs.GetInt("dh") == 32)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 250);
        }
        if (PlayerPrefs.GetInt("dh") == 33)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 270);
        }
        // dh 34 is the last entry and pays 65 per unit, so soluong 10 passes 650.
        if (PlayerPrefs.GetInt("dh") == 34)
        {
            Gold.instance.tangvang(PlayerPrefs.GetInt("soluong") * 65);
        }
    }
}
