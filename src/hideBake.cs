/*
 * On each left press, casts a 2D ray at the pointer and hides this object by scaling it to zero
 * when nothing is hit.
 */
using UnityEngine;

public class hideBake : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

            if (hit.collider == null)
            {
                gameObject.transform.localScale = Vector3.zero;
            }
        }
    }
}
