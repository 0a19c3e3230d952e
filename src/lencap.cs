using UnityEngine;
using UnityEngine.UI;
public class lencap : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese) {
            gameObject.GetComponent<Text>().text = "Chúc mừng bạn lên cấp!";
        }
        else {
            gameObject.GetComponent<Text>().text = "Congratulations, you’ve passed level";
        }
    }

}
