/*
 * At start, fills the Text on the assigned object with a notice that the trading market opens at
 * level 3, by system language.
 */
using UnityEngine;
using UnityEngine.UI;
public class motradingmarket : MonoBehaviour
{
    public GameObject Text;
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese) {
            Text.GetComponent<Text>().text = "Chợ giao dịch được mở ở cấp độ 3";
        }
        else {
            Text.GetComponent<Text>().text = "trading market is opened at level 3";
        }
    }

}
