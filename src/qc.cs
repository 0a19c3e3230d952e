using UnityEngine;
using UnityEngine.UI;
public class qc : MonoBehaviour
{
    public Sprite eng;
    public Sprite vni;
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
