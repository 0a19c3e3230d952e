/*
 * At start, writes the planting instruction, tap the land and then drag a seed onto it, into the
 * child at index 3, by system language.
 */
using UnityEngine;
using UnityEngine.UI;

public class hdtrongcay1 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese) {
            transform.GetChild(3).GetComponent<Text>().text = "Bạn hãy nhấn vào ô đất và kéo hạt giống qua ô đất để trồng!";
        }
        else {
            transform.GetChild(3).GetComponent<Text>().text = "Click the lands and then drag the seed on lands to grow up";
        }
    }

}
