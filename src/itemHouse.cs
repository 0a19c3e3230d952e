/*
 * Shows the locked or unlocked state and a count such as "3/5" on one entry of a building list,
 * reading every value from PlayerPrefs each time the object is enabled. The inspector-set id picks
 * which entry this object is, which PlayerPrefs keys are read and which kinhnghiem threshold
 * unlocks it. The device's system language picks between a Vietnamese and an English copy of the
 * same logic. Awake stores the component in a static field, and OnEnable then rewrites child 1's
 * tint and the texts of children 3 and 4.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


/// <summary>
/// The entry's prefab must have children at indices 1, 3 and 4 carrying an Image, a Text and a
/// Text; GetChild throws if a child is missing, and a missing component leaves GetComponent
/// returning null, so the property access throws.
/// </summary>
public class itemHouse : MonoBehaviour
{
    /// <summary>
    /// Holds whichever itemHouse ran Awake most recently. When several entries exist, it refers to
    /// only one of them.
    /// </summary>
    public static itemHouse instance;
    /// <summary>
    /// Chooses the branch in OnEnable. Values 0 to 8 each have a branch; any other value leaves the
    /// children exactly as they are.
    /// </summary>
    public int id;
    /// <summary>
    /// Runs each time the GameObject becomes active, so reopening the list refreshes every entry
    /// from the saved values. Nothing updates the texts while the object stays active, so changes
    /// made during that time appear only after it is disabled and enabled again.
    /// </summary>
    public void OnEnable()
    {
        // Only an exact Vietnamese system language takes this branch; every other language falls
        // through to the English branch, which has the same ids, thresholds and keys.
        if(Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            // Entry 0 has no lock check and only rewrites the count. Child 1's tint and child 3's
            // text keep whatever the prefab or an earlier enable left there.
            if(id == 0)
            {
                transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongdat") + "/" + PlayerPrefs.GetInt("tongdatmax");
            }
            // Entry 1 is unlocked unconditionally: it always gets the white tint and the unlocked
            // label whatever kinhnghiem holds.
            if(id == 1)
            {
                transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongmayxay") + "/" + PlayerPrefs.GetInt("tongmayxaymax");
            }
            if (id == 2)
            {
                // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh save counts as
                // locked. For example, kinhnghiem 99 takes the else branch, and 100 passes because
                // the test is >=.
                if (PlayerPrefs.GetInt("kinhnghiem") >= 100)
                {
                    // A white Color32 leaves the sprite untinted. Both branches set this colour so
                    // that a relock can't leave the bright tint behind.
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongbake") + "/" + PlayerPrefs.GetInt("tongbakemax");
                }
                else
                {
                    // The grey tint multiplies into the sprite's colours, which darkens the icon
                    // while the entry is locked.
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 2";
                    // While locked, the count shows a fixed "0/1" and the saved counters are not
                    // read at all.
                    transform.GetChild(4).GetComponent<Text>().text = "0/1";
                }
            }
            if (id == 3)
            {
                // For example, kinhnghiem 549 leaves entry 3 grey, while 550 unlocks it and shows
                // the nhamaysua over nhamaysuamax pair.
                if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("nhamaysua") + "/" + PlayerPrefs.GetInt("nhamaysuamax");
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 4";
                    transform.GetChild(4).GetComponent<Text>().text = "0/1";
                }
            }
            if (id == 4)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    // HasKey checks only that the key exists and ignores its value, so a stored 0
                    // still displays "1/1". Entries 4, 5, 6 and 8 use this single-instance pattern
                    // instead of a pair of counters.
                    if (!PlayerPrefs.HasKey("nhanuoiong"))
                    {
                        transform.GetChild(4).GetComponent<Text>().text = "0/1";
                    }
                    else
                    {
                        transform.GetChild(4).GetComponent<Text>().text = "1/1";
                    }
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 6";
                    transform.GetChild(4).GetComponent<Text>().text = "0/1";
                }
            }
            if (id == 5)
            {
                // Entries 4 and 5 share the 1370 threshold, so they always unlock together.
                if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    if (!PlayerPrefs.HasKey("cuahangmat"))
                    {
                        transform.GetChild(4).GetComponent<Text>().text = "0/1";
                    }
                    else
                    {
                        transform.GetChild(4).GetComponent<Text>().text = "1/1";
                    }
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 6";
                    transform.GetChild(4).GetComponent<Text>().text = "0/1";
                }
            }
            if (id == 6)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 1890)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    if (!PlayerPrefs.HasKey("nhamayduong"))
                    {
                        transform.GetChild(4).GetComponent<Text>().text = "0/1";
                    }
                    else
                    {
                        transform.GetChild(4).GetComponent<Text>().text = "1/1";
                    }
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 7";
                    transform.GetChild(4).GetComponent<Text>().text = "0/1";
                }
            }
            if (id == 7)
            {
                // The thresholds rise with id from 2 to 8 (100, 550, 1370, 1370, 1890, 3190,
                // 4020), and each one is hard-coded separately in both language branches. Changing
                // a threshold means editing it twice and also updating the level text next to it.
                if (PlayerPrefs.GetInt("kinhnghiem") >= 3190)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    // Both numbers come straight from the saved ints with no clamping, so the text
                    // shows whatever those keys hold, including values where the first exceeds the
                    // second.
                    transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongmaynuong") + "/" + PlayerPrefs.GetInt("tongmaynuongmax");
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 9";
                    transform.GetChild(4).GetComponent<Text>().text = "0/1";
                }
            }
            if (id == 8)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 4020)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    // The key is checked only after the 4020 threshold passes. Below that
                    // threshold a stored pizza key is ignored and the count stays "0/1".
                    if (!PlayerPrefs.HasKey("pizza"))
                    {
                        transform.GetChild(4).GetComponent<Text>().text = "0/1";
                    }
                    else
                    {
                        transform.GetChild(4).GetComponent<Text>().text = "1/1";
                    }
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 10";
                    transform.GetChild(4).GetComponent<Text>().text = "0/1";
                }
            }
        }
        else
        {
            // This branch mirrors the Vietnamese one line for line, with English labels. Keep the
            // two in step when adding an id or moving a threshold.
            if (id == 0)
            {
                transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongdat") + "/" + PlayerPrefs.GetInt("tongdatmax");
            }
            if (id == 1)
            {
                transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                // The count is built by string concatenation of two ints, for example tongmayxay 2
                // and tongmayxaymax 4 give "2/4".
                transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongmayxay") + "/" + PlayerPrefs.GetInt("tongmayxaymax");
            }
            if (id == 2)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 100)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                    transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongbake") + "/" + PlayerPrefs.GetInt("tongbakemax");
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    // The level in each locked label is fixed text paired by hand with the
                    // threshold beside it: 100 goes with level 2, 550 with level 4, 1370 with
                    // level 6, 1890 with level 7, 3190 with level 9 and 4020 with level 10.
                    transform.GetChild(3).GetComponent<Text>().text = "Opened at level 2";
                    transform.GetChild(4).GetComponent<Text>().text = "0/1";
                }
            }
            if (id == 3)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                    transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("nhamaysua") + "/" + PlayerPrefs.GetInt("nhamaysuamax");
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Opened at level 4";
                    transform.GetChild(4).GetComponent<Text>().text = "0/1";
                }
            }
            if (id == 4)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    // From here through entry 8, the unlocked label string differs from the one
                    // set for entries 1 to 3, so a search for one label string won't find every
                    // place it is set.
                    transform.GetChild(3).GetComponent<Text>().text = "Unnlocked";
                    if (!PlayerPrefs.HasKey("nhanuoiong"))
                    {
                        transform.GetChild(4).GetComponent<Text>().text = "0/1";
                    }
                    else
                    {
                        transform.GetChild(4).GetComponent<Text>().text = "1/1";
                    }
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Opened at level 6";
                    transform.GetChild(4).GetComponent<Text>().text = "0/1";
                }
            }
            if (id == 5)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Unnlocked";
                    if (!PlayerPrefs.HasKey("cuahangmat"))
                    {
                        transform.GetChild(4).GetComponent<Text>().text = "0/1";
                    }
                    else
                    {
                        transform.GetChild(4).GetComponent<Text>().text = "1/1";
                    }
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Opened at level 6";
                    transform.GetChild(4).GetComponent<Text>().text = "0/1";
                }
            }
            if (id == 6)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 1890)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Unnlocked";
                    if (!PlayerPrefs.HasKey("nhamayduong"))
                    {
                        transform.GetChild(4).GetComponent<Text>().text = "0/1";
                    }
                    else
                    {
                        transform.GetChild(4).GetComponent<Text>().text = "1/1";
                    }
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Opened at level 7";
                    transform.GetChild(4).GetComponent<Text>().text = "0/1";
                }
            }
            if (id == 7)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 3190)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Unnlocked";
                    transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongmaynuong") + "/" + PlayerPrefs.GetInt("tongmaynuongmax");
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Opened at level 9";
                    transform.GetChild(4).GetComponent<Text>().text = "0/1";
                }
            }
            if (id == 8)
            {
                // The top threshold gives the last entry. With kinhnghiem at 4019, every entry
                // except 8 is unlocked.
                if (PlayerPrefs.GetInt("kinhnghiem") >= 4020)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Unnlocked";
                    if (!PlayerPrefs.HasKey("pizza"))
                    {
                        transform.GetChild(4).GetComponent<Text>().text = "0/1";
                    }
                    else
                    {
                        transform.GetChild(4).GetComponent<Text>().text = "1/1";
                    }
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Opened at level 10";
                    transform.GetChild(4).GetComponent<Text>().text = "0/1";
                }
            }
        }
    }
    /// <summary>
    /// Unity calls Awake once, before the first OnEnable of the same object, so instance is already
    /// set by the time the texts are filled in.
    /// </summary>
    void Awake()
    {
        // The value is overwritten without a check, so the last entry to wake up wins when several
        // exist.
        instance = this;
    }
}
