/*
 * On every left-button press, casts a zero-length 2D ray at the pointer's world position and
 * shrinks this object to zero scale when the object hit is not this GameObject.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class vatpham : MonoBehaviour {

    // Update is called once per frame
    void Update() {

        if (Input.GetMouseButtonDown(0)) {

            if (Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero).transform != transform) {
                transform.gameObject.transform.localScale = new Vector3(0 , 0, 0 );
            }

        }
    }
}
