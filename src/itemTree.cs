/*
 * Works like itemNongSan but for ids 0 to 2. On enable it reads the "kinhnghiem" PlayerPrefs value
 * and compares it with the id's threshold. It then sets the status text in child 3 and tints the
 * image in child 1 white or dark grey. Vietnamese devices get Vietnamese labels, and all others
 * get English.
 */
using UnityEngine;
using UnityEngine.UI;
public class itemTree : MonoBehaviour
{
    /// <summary>
    /// Overwritten by each itemTree's Awake, so it refers to the last one initialised.
    /// </summary>
    public static itemTree instance ;
    /// <summary>
    /// Zero-based here, unlike itemNongSan's 1 to 5. Ids 0 and 1 reuse that script's 100 and 550
    /// thresholds, and values outside 0 to 2 change nothing.
    /// </summary>
    public int id;
    private void Awake()
    {
        instance = this; 
    }
    /// <summary>
    /// Re-evaluated on every enable. A missing key reads as 0, so all three start locked, and the
    /// object needs an Image on child 1 and a Text on child 3.
    /// </summary>
    private void OnEnable()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            if (id == 0)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 100)
                {
                    transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                else
                {
                    transform.GetChild(3).GetComponent<Text>().text = "Mở ở cấp độ 2";
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                }
            }
            if (id == 1)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Mở ở cấp độ 4";
                }
            }
            if (id == 2)
            {
                // Example: a stored value of 1369 keeps id 2 locked with its level 6 label, while
                // 1370 unlocks it.
                if(PlayerPrefs.GetInt("kinhnghiem") >= 1370)
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Mở ở cấp độ 6";
                }
            }
        }
        else
        {
            // English labels, with the same thresholds as the Vietnamese branch above.
            if (id == 0)
            {
                if (PlayerPrefs.GetInt("kinhnghiem") >= 100)
                {
                    transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                else
                {
                    transform.GetChild(3).GetComponent<Text>().text = "Opened at level 2";
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                }
            }
            if (id == 1)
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
            if (id == 2)
            {
                if(PlayerPrefs.GetInt("kinhnghiem") >= 1370)
                {
                    // In the unlocked state a white tint leaves the sprite at its own colours.
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                }
                else
                {
                    transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                    transform.GetChild(3).GetComponent<Text>().text = "Opened at level 6";
                }
            }
        }
    }
}
