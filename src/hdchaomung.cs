/*
 * At start, writes the farm owner's greeting and offer to guide the player into the child at index
 * 3, picking Vietnamese or English by system language.
 */
using UnityEngine;
using UnityEngine.UI;
public class hdchaomung : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese) {
            transform.GetChild(3).GetComponent<Text>().text = "Xin chào! Tôi là Natasha, chủ trang trại, tôi sẽ hướng dẫn bạn  xây dựng và phát triển một trang trại mới!" ;
        }
        else {
            transform.GetChild(3).GetComponent<Text>().text = "Hello! I'm Natasha, farm owner, I will guide you to build and develop a new farm";
        }
    }
}
