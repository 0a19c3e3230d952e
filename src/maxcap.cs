using UnityEngine;
using UnityEngine.UI;
public class maxcap : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese) {
            transform.GetChild(0).GetComponent<Text>().text = "Đã max cấp!";
        }
        else {
            transform.GetChild(0).GetComponent<Text>().text = "maximized level";
        }
    }

    
    
}
