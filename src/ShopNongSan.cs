/*
 * Builds the seed shop list at scene start by cloning one template row six times. Each clone gets
 * a sprite from mangIconNongSan.instance.nongSan, a name, a price and an unlock label. The label
 * and icon tint come from comparing the saved "kinhnghiem" integer with a fixed threshold per
 * seed. The device's system language is read once and picks between two copies of the same data:
 * Vietnamese text, or English for every other language. Each pass also writes the index into
 * itemNongSan.instance.id and muaNongSan.instance.i. The template is hidden at the end, so only
 * the clones stay visible.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShopNongSan : MonoBehaviour
{
    public static ShopNongSan instance;
    /// <summary>
    /// Template row that every clone is copied from and placed beside. Its children are addressed
    /// by position: 1 is the icon Image, 2 the name Text, 3 the unlock Text and 4 the price Text,
    /// so reordering them in the prefab breaks every line below.
    /// </summary>
    public GameObject itemnongSan;
    void Start()
    {
        // The language is checked only here at Start, so a change to the system language takes
        // effect the next time this object starts; any value other than Vietnamese falls through
        // to the English branch.
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            // The index a is both the row number and the sprite index, so
            // mangIconNongSan.instance.nongSan must hold at least six sprites or the lookup throws
            // at a == 5.
            for (int a = 0; a < 6; a++)
            {
                GameObject seedNongSan = Instantiate(itemnongSan);
                // Passing false keeps the clone's local position, rotation and scale instead of
                // preserving its world placement, so the row sits in the parent as laid out in the
                // template.
                seedNongSan.transform.SetParent(itemnongSan.transform.parent, false);
                seedNongSan.transform.GetChild(1).GetComponent<Image>().sprite = mangIconNongSan.instance.nongSan[a];


                // Rice has no experience check and always shows as unlocked, with its icon left in
                // the template's own colour.
                if (a == 0)
                {
                    // Every pass overwrites the same two shared fields, so the value this method
                    // leaves in them is the index of the last pass.
                    itemNongSan.instance.id = a;
                    muaNongSan.instance.i = a;
                    seedNongSan.name = "seedlua";

                    seedNongSan.transform.GetChild(2).GetComponent<Text>().text = "Lúa giống";
                    // The price is only display text; nothing here parses it or ties it to a
                    // purchase.
                    seedNongSan.transform.GetChild(4).GetComponent<Text>().text = "50";
                    seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                }

                if (a == 1)
                {
                    itemNongSan.instance.id = a;
                    muaNongSan.instance.i = a;
                    seedNongSan.name = "seedngo";

                    seedNongSan.transform.GetChild(2).GetComponent<Text>().text = "Ngô giống";
                    seedNongSan.transform.GetChild(4).GetComponent<Text>().text = "70";

                    // PlayerPrefs.GetInt returns 0 for a missing key, so a new save with no
                    // "kinhnghiem" value fails this check and every later one.
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 100)
                    {
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    }
                    else
                    {
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Mở ở cấp độ 2";
                        // A tint of 80,80,80 greys out a locked icon; the unlocked case resets it
                        // to opaque white so the sprite shows in its own colours.
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    }
                }

                if (a == 2)
                {
                    itemNongSan.instance.id = a;
                    muaNongSan.instance.i = a;
                    seedNongSan.name = "seeddua";
                    seedNongSan.transform.GetChild(2).GetComponent<Text>().text = "Dứa giống";
                    seedNongSan.transform.GetChild(4).GetComponent<Text>().text = "100";
                    // With "kinhnghiem" at 600, for example, rice, corn (100) and pineapple (550)
                    // show as unlocked, while potato (920), sugar cane (1890) and tomato (2490)
                    // stay grey.
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
                    {
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    }
                    else
                    {
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Mở ở cấp độ 4";
                    }
                }

                if (a == 3)
                {
                    itemNongSan.instance.id = a;
                    seedNongSan.transform.GetChild(4).GetComponent<Text>().text = "120";
                    muaNongSan.instance.i = a;
                    seedNongSan.name = "seedkhoaitay";
                    seedNongSan.transform.GetChild(2).GetComponent<Text>().text = "Khoai tây giống";
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 920)
                    {
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    }
                    else
                    {
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Mở ở cấp độ 5";
                    }

                }

                if (a == 4)
                {
                    itemNongSan.instance.id = a;
                    muaNongSan.instance.i = a;
                    seedNongSan.name = "seedmia";

                    seedNongSan.transform.GetChild(2).GetComponent<Text>().text = "Mầm mía giống";
                    seedNongSan.transform.GetChild(4).GetComponent<Text>().text = "150";
                    // The check is >=, so a value exactly equal to the threshold, such as 1890,
                    // already counts as unlocked.
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 1890)
                    {
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";

                    }
                    else
                    {
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Mở ở cấp độ 7";
                    }
                }

                if (a == 5)
                {
                    itemNongSan.instance.id = a;
                    seedNongSan.transform.GetChild(4).GetComponent<Text>().text = "180";
                    muaNongSan.instance.i = a;
                    seedNongSan.name = "seedcachua";
                    seedNongSan.transform.GetChild(2).GetComponent<Text>().text = "Cà chua giống";
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 2490)
                    {
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    }
                    else
                    {
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Mở ở cấp độ 8";
                    }
                }
            }
            // The template is hidden only after the loop, because Instantiate copies its active
            // state; hiding it first would produce hidden clones.
            itemnongSan.SetActive(false);
        }
        else
        {
            // The English branch repeats the Vietnamese one row for row. Object names, prices and
            // thresholds must stay equal in both branches, or the shop will differ by device
            // language.
            for (int a = 0; a < 6; a++)
            {
                GameObject seedNongSan = Instantiate(itemnongSan);
                seedNongSan.transform.SetParent(itemnongSan.transform.parent, false);
                seedNongSan.transform.GetChild(1).GetComponent<Image>().sprite = mangIconNongSan.instance.nongSan[a];


                if (a == 0)
                {
                    // The statements run in a different order than in the Vietnamese branch, but
                    // the resulting row is the same.
                    seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                    itemNongSan.instance.id = a;
                    muaNongSan.instance.i = a;
                    seedNongSan.name = "seedlua";
                    seedNongSan.transform.GetChild(2).GetComponent<Text>().text = "Seed rice";
                    seedNongSan.transform.GetChild(4).GetComponent<Text>().text = "50";
                }

                if (a == 1)
                {
                    itemNongSan.instance.id = a;
                    muaNongSan.instance.i = a;
                    seedNongSan.name = "seedngo";
                    seedNongSan.transform.GetChild(2).GetComponent<Text>().text = "Seed corn";
                    seedNongSan.transform.GetChild(4).GetComponent<Text>().text = "70";

                    // These thresholds repeat the Vietnamese ones (100, 550, 920, 1890, 2490), so
                    // a change to any of them must be made in both places.
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 100)
                    {
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    }
                    else
                    {
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 2";
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    }
                }

                if (a == 2)
                {
                    itemNongSan.instance.id = a;
                    muaNongSan.instance.i = a;
                    seedNongSan.name = "seeddua";
                    seedNongSan.transform.GetChild(2).GetComponent<Text>().text = "Seed pineapple";
                    seedNongSan.transform.GetChild(4).GetComponent<Text>().text = "100";
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
                    {
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                    }
                    else
                    {
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 4";
                    }
                }

                if (a == 3)
                {
                    itemNongSan.instance.id = a;
                    seedNongSan.transform.GetChild(4).GetComponent<Text>().text = "120";
                    muaNongSan.instance.i = a;
                    seedNongSan.name = "seedkhoaitay";
                    seedNongSan.transform.GetChild(2).GetComponent<Text>().text = "Seed potato";
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 920)
                    {
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                    }
                    else
                    {
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 5";
                    }

                }

                if (a == 4)
                {
                    itemNongSan.instance.id = a;
                    muaNongSan.instance.i = a;
                    seedNongSan.name = "seedmia";

                    seedNongSan.transform.GetChild(2).GetComponent<Text>().text = "sugar cane bud";
                    seedNongSan.transform.GetChild(4).GetComponent<Text>().text = "150";
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 1890)
                    {
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";

                    }
                    else
                    {
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 7";
                    }
                }

                if (a == 5)
                {
                    itemNongSan.instance.id = a;
                    seedNongSan.transform.GetChild(4).GetComponent<Text>().text = "180";
                    muaNongSan.instance.i = a;
                    seedNongSan.name = "seedcachua";
                    seedNongSan.transform.GetChild(2).GetComponent<Text>().text = "seed tomato";
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 2490)
                    {
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                    }
                    else
                    {
                        seedNongSan.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        seedNongSan.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 8";
                    }
                }
            }
            // Hidden after cloning for the same reason as in the Vietnamese branch.
            itemnongSan.SetActive(false);
        }
    }
}
