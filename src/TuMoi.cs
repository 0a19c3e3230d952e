using UnityEngine;
using UnityEngine.UI;
public class TuMoi : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese) {
            gameObject.GetComponent<Text>().text = "Mới";
        }
        else {
            gameObject.GetComponent<Text>().text = "New";
        }
    }

}
