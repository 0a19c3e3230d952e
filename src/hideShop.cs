/*
 * When a left press hits no 2D collider, sets the Animator flag animra to play the closing
 * animation and waits one second. It then deactivates this object and gives camera control back.
 * Each such press starts another cancel coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class hideShop : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero).collider == null)
            {
                StartCoroutine(cancel());
            }
        }
    }
    IEnumerator cancel()
    {
        gameObject.GetComponent<Animator>().SetBool("animra", true);

        yield return new WaitForSeconds(1);

        gameObject.SetActive(false);

        TouchCamera.instance.cam = true;
    }
}
