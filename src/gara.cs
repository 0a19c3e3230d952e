/*
 * Releasing a mouse click on this object's collider sets TouchCamera.instance.cam to true.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class gara : MonoBehaviour {

    void OnMouseUp() {
        TouchCamera.instance.cam = true;
    }
}
