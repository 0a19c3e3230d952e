/*
 * Fills the attached Text once at start with the not-enough-items message, in Vietnamese when the
 * system language is Vietnamese and in English otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class kduvatpham : MonoBehaviour {
    // Use this for initialization
    void Start() {
        if (Application.systemLanguage == SystemLanguage.Vietnamese) {
            gameObject.GetComponent<Text>().text = "Bạn không đủ vật phẩm!";
        } else {
            gameObject.GetComponent<Text>().text = "Not enough item!";
        }
    }

    // Update is called once per frame
    void Update() {

    }
}
