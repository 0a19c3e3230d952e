/*
 * At start, writes a reward congratulation into the first child's Text, in Vietnamese on
 * Vietnamese systems and in English otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
public class chucmung : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese) {
            transform.GetChild(0).GetComponent<Text>().text = "Chúc mừng! Bạn nhận được:";
        }
        else {
            transform.GetChild(0).GetComponent<Text>().text = "Congratulation, you've got:";
        }
    }

}
