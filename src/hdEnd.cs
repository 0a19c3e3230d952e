/*
 * At start, writes a closing line inviting the player to build a big farm into the child at index
 * 3, so four children are needed.
 */
using UnityEngine;
using UnityEngine.UI;
public class hdEnd : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese) {
            transform.GetChild(3).GetComponent<Text>().text = "Hãy cùng tôi xây dựng một nông trại thật lớn nhé!";
        }
        else {
            transform.GetChild(3).GetComponent<Text>().text = "let's to build a big lucky farm!";
        }
    }
}
