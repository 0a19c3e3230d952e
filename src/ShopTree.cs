/*
 * Fills the tree shop at scene start by cloning a template row three times. Each clone gets a
 * sprite from mangIconCay.instance.cay, a name and a price, plus an unlock label and icon tint
 * based on the saved "kinhnghiem" integer. The system language picks Vietnamese text or, for any
 * other language, English. Each pass writes its index into itemTree.instance.id and
 * muaTree.instance.id before the template is hidden.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShopTree : MonoBehaviour
{
    /// <summary>
    /// Template row whose children are addressed by position: 1 icon Image, 2 name Text, 3 unlock
    /// Text, 4 price Text.
    /// </summary>
    [SerializeField] GameObject tree;
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            // Three passes index mangIconCay.instance.cay from 0 to 2, so the array needs at least
            // three sprites.
            for (int a = 0; a < 3; a++)
            {
                GameObject trees = Instantiate(tree);
                trees.transform.SetParent(tree.transform.parent, false);
                trees.transform.GetChild(1).GetComponent<Image>().sprite = mangIconCay.instance.cay[a];
                if (a == 0)
                {
                    // Both shared id fields are overwritten on every pass, leaving the last pass's
                    // index from this method.
                    itemTree.instance.id = a;
                    muaTree.instance.id = a;
                    trees.transform.GetChild(2).GetComponent<Text>().text = "Cây táo";
                    trees.transform.GetChild(4).GetComponent<Text>().text = "100";
                    // Unlike the first seed row, the first tree is also gated, so with a missing
                    // key (read as 0) all three trees show grey and locked.
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 100)
                    {
                        trees.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                        trees.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    }
                    else
                    {
                        trees.transform.GetChild(3).GetComponent<Text>().text = "Mở ở cấp độ 2";
                        // The 80,80,80 tint marks a locked icon; the unlocked branch sets opaque
                        // white to undo any tint carried over from the template.
                        trees.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    }
                }

                if (a == 1)
                {
                    itemTree.instance.id = a;
                    muaTree.instance.id = a;
                    trees.transform.GetChild(2).GetComponent<Text>().text = "Cây đào";
                    trees.transform.GetChild(4).GetComponent<Text>().text = "200";
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
                    {
                        trees.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        trees.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    }
                    else
                    {
                        trees.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        trees.transform.GetChild(3).GetComponent<Text>().text = "Mở ở cấp độ 4";
                    }
                }

                if (a == 2)
                {
                    itemTree.instance.id = a;
                    muaTree.instance.id = a;
                    trees.transform.GetChild(2).GetComponent<Text>().text = "Cây lê";
                    trees.transform.GetChild(4).GetComponent<Text>().text = "300";
                    // For example, "kinhnghiem" at 1000 unlocks apple (100) and peach (550) but
                    // leaves pear greyed, since 1000 is below 1370.
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
                    {
                        trees.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        trees.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    }
                    else
                    {
                        trees.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        trees.transform.GetChild(3).GetComponent<Text>().text = "Mở ở cấp độ 6";
                    }
                }

            }
            // Hidden only after cloning, because clones copy the template's active state.
            tree.SetActive(false);
        }
        else
        {
            // Mirrors the Vietnamese branch with English labels; prices and thresholds must stay
            // identical in both.
            for (int a = 0; a < 3; a++)
            {
                GameObject trees = Instantiate(tree);
                trees.transform.SetParent(tree.transform.parent, false);
                trees.transform.GetChild(1).GetComponent<Image>().sprite = mangIconCay.instance.cay[a];
                if (a == 0)
                {
                    itemTree.instance.id = a;
                    muaTree.instance.id = a;
                    trees.transform.GetChild(2).GetComponent<Text>().text = "Apple tree";
                    trees.transform.GetChild(4).GetComponent<Text>().text = "100";
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 100)
                    {
                        trees.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                        trees.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    }
                    else
                    {
                        trees.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 2";
                        trees.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    }
                }

                if (a == 1)
                {
                    itemTree.instance.id = a;
                    muaTree.instance.id = a;
                    trees.transform.GetChild(2).GetComponent<Text>().text = "Peach tree";
                    trees.transform.GetChild(4).GetComponent<Text>().text = "200";
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
                    {
                        trees.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        trees.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                    }
                    else
                    {
                        trees.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        trees.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 4";
                    }
                }

                if (a == 2)
                {
                    itemTree.instance.id = a;
                    muaTree.instance.id = a;
                    trees.transform.GetChild(2).GetComponent<Text>().text = "Pear tree";
                    trees.transform.GetChild(4).GetComponent<Text>().text = "300";
                    // Same 1370 threshold as the Vietnamese pear row; change both together.
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
                    {
                        trees.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        trees.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                    }
                    else
                    {
                        trees.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        trees.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 6";
                    }
                }

            }
            // Hides the template so only the three clones remain visible in the list.
            tree.SetActive(false);
        }

    }

}
