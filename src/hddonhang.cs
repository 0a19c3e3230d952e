using UnityEngine;
using UnityEngine.UI;
public class hddonhang : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese) {
            transform.GetComponent<Text>().text = "Đơn hàng";
        }
        else {
            transform.GetComponent<Text>().text = "Order";
        }
    }

}
