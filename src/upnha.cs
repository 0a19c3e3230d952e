/*
 * Swaps this object's sprite to nha on load when the saved kinhnghiem is high, and sets
 * TouchCamera.instance.cam on mouse release.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class upnha : MonoBehaviour {
    public static upnha instance;
    public Sprite nha;
    public SpriteRenderer spr;
    // Use this for initialization
    void Awake() {
        spr = GetComponent<SpriteRenderer>();
        instance = this;
            // Checked only here and strictly: 921 qualifies, 920 does not.
            if (PlayerPrefs.GetInt("kinhnghiem") > 920){
                spr.sprite = nha;
            }
    }

    void OnMouseUp() {
        TouchCamera.instance.cam = true;
    }
}
