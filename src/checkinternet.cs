/*
 * At start, sets the first child's Text to a connection-check prompt, in Vietnamese on Vietnamese
 * systems and in English otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
public class checkinternet : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese) {
            transform.GetChild(0).GetComponent<Text>().text = "Kiểm tra kết nối internet của bạn!";
        }
        else {
            transform.GetChild(0).GetComponent<Text>().text = "Check internet connection!";
        }
    }

}
