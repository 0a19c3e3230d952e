/*
 * At start, writes a transaction-success message into the first child's Text, in Vietnamese on
 * Vietnamese systems and in English otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
public class gdthanhcong : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese) {
            transform.GetChild(0).GetComponent<Text>().text = "Giao dịch thành công!";
        }
        else {
            transform.GetChild(0).GetComponent<Text>().text = "transaction succeeds!";
        }
    }

    
}
