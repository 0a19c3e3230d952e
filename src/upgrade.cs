using UnityEngine;
using UnityEngine.UI;
public class upgrade : MonoBehaviour
{
    public Sprite vni;
    public Sprite eng;
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese) {
            gameObject.GetComponent<Image>().sprite = vni;
        }
        else {
            gameObject.GetComponent<Image>().sprite = eng;
        }
    }

}
