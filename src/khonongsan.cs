/*
 * At start, picks the sprites for the child at index 0 and the child at index 4 from four
 * Inspector-assigned sprites, using the Vietnamese pair on Vietnamese systems and the English pair
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
public class khonongsan : MonoBehaviour
{   
    public Sprite titleeng;
    public Sprite titlevni;
    public Sprite upgrade;
    public Sprite nangcap;
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese) {
            transform.GetChild(0).GetComponent<Image>().sprite = titlevni;
            transform.GetChild(4).GetComponent<Image>().sprite = nangcap;
        }
        else {
            transform.GetChild(0).GetComponent<Image>().sprite = titleeng;
            transform.GetChild(4).GetComponent<Image>().sprite = upgrade;
        }
    }

}
