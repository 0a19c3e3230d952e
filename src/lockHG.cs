/*
 * Every frame, deactivates children 12 to 16 once the kinhnghiem value in PlayerPrefs reaches 100,
 * 550, 920, 1890 and 2490. A missing key reads as 0, which hides none. This script never
 * reactivates a child, so it stays hidden even if kinhnghiem later drops.
 */
using UnityEngine;

public class lockHG : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("kinhnghiem") >= 100)
        {
            transform.GetChild(12).gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
        {
            transform.GetChild(13).gameObject.SetActive(false);
            
        }
        if (PlayerPrefs.GetInt("kinhnghiem") >= 920)
        {
            transform.GetChild(14).gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("kinhnghiem") >= 1890)
        {
            transform.GetChild(15).gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("kinhnghiem") >= 2490)
        {
            transform.GetChild(16).gameObject.SetActive(false);
        }
    }
}
