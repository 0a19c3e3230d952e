/*
 * At start, fills the Text on the assigned txt object with a notice that the market opens at level
 * 3, by system language.
 */
using UnityEngine;
using UnityEngine.UI;
public class momarket : MonoBehaviour
{
    public GameObject txt;
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            txt.GetComponent<Text>().text = "Chợ được mở ở cấp độ 3";
        }
        else {
            txt.GetComponent<Text>().text = "market is opened at level 3";
        }
    }

}
