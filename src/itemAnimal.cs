/*
 * Shows whether one animal entry in a list is unlocked by comparing the saved "kinhnghiem" integer
 * from PlayerPrefs with a fixed threshold chosen by the entry's id. Each time the object is
 * enabled, it tints the Image on its second child and writes a status message into the Text on its
 * fourth child. The system language picks Vietnamese or English strings. Unlocked entries get a
 * full white tint and an unlocked message, while locked ones get a dark grey tint and a message
 * naming the required level. Nothing is re-checked while the object stays active, so a change in
 * the saved value only shows after it is disabled and enabled again.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One component sits on each entry, and its id selects which threshold branch applies. Its
/// children must be ordered so that index 1 holds an Image and index 3 holds a Text, or the lookups
/// below fail with an exception.
/// </summary>
public class itemAnimal : MonoBehaviour
{
    /// <summary>
    /// Static reference set in Awake. With several entries in the scene, each Awake overwrites it,
    /// so it holds whichever entry ran Awake last.
    /// </summary>
    public static itemAnimal instance;
    /// <summary>
    /// Entry index set on the component. Values 0 to 9 have branches below, and any other value
    /// leaves the child Image and Text exactly as they were.
    /// </summary>
    public int id;
    void Awake()
    {
        instance = this;
    }
    /// <summary>
    /// OnEnable runs on every activation, not just once, so reopening the panel refreshes the lock
    /// state from the current saved value.
    /// </summary>
    void OnEnable()
    {
        // Only a Vietnamese system language takes this branch. Every other language falls through
        // to the English texts in the else branch.
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            // Id 0 has no condition and is shown unlocked whatever the saved value is.
            if (id == 0)
            {
                // Color32(255,255,255,255) leaves the sprite's own colours untouched, which marks
                // the entry as available.
                transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
            }
            if (id == 1)
            {

                // PlayerPrefs.GetInt returns 0 when the key has never been saved, so with no saved
                // value this check and every other threshold check fail. Example: a saved value of
                // 549 shows the locked state, and exactly 550 unlocks, because the comparison is
                // inclusive.
                if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                }
                else
                {
                    // Color32(80,80,80,255) scales the sprite to about 31 percent brightness
                    // (80/255) while keeping it fully opaque, which gives the greyed-out locked
                    // look.
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 4";
                }
            }
            if (id == 2)
            {
                // Ids 2 and 7 share the 1370 threshold and a level 6 message, just as ids 1 and 6
                // share 550 and level 4.
                if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 6";
                }
            }
            if (id == 3)
            {
                // Ids 3 and 8 share 2490 (level 8), and ids 4 and 9 share 3190 (level 9). The
                // level number appears only in the text and is never computed from the saved
                // value.
                if (PlayerPrefs.GetInt("kinhnghiem") >= 2490)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 8";
                }
            }
            if (id == 4)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 3190)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 9";
                }
            }
            if (id == 5)
            {
                // In this Vietnamese branch, id 5 needs a saved value of at least 100 and names
                // level 2 while locked.
                if (PlayerPrefs.GetInt("kinhnghiem") >= 100)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 2";
                }
            }
            // Ids 6 to 9 repeat the thresholds and messages of ids 1 to 4 in the same order.
            if (id == 6)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 4";
                }
            }
            if (id == 7)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 6";
                }
            }
            if (id == 8)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 2490)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 8";
                }
            }
            if (id == 9)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 3190)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 9";
                }
            }
        }
        else
        {
            // English branch: it uses the same child layout and tint colours as above with English
            // texts, and id 0 is again unlocked with no check.
            if (id == 0)
            {
                transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
            }
            if (id == 1)
            {

                // Example: a saved value of 1400 unlocks ids 1, 2, 6 and 7 (thresholds 550 and
                // 1370) and leaves ids 3, 4, 8 and 9 grey with their level messages.
                if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Opened at level 4";
                }
            }
            if (id == 2)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Opened at level 6";
                }
            }
            if (id == 3)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 2490)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Opened at level 8";
                }
            }
            if (id == 4)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 3190)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Opened at level 9";
                }
            }
            // In this branch, id 5 has no threshold check and always shows as unlocked.
            if (id == 5)
            {
                transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
            }
            if (id == 6)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Opened at level 4";
                }
            }
            if (id == 7)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Opened at level 6";
                }
            }
            if (id == 8)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 2490)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Opened at level 8";
                }
            }
            // Each id test is a separate if rather than an else-if, so every test is evaluated,
            // but only the one matching id changes anything.
            if (id == 9)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 3190)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Opened at level 9";
                }
            }
        }
    }
}
