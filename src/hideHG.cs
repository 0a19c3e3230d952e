/*
 * On each left press, casts a 2D ray at the pointer and scales hatgiong to zero when the hit
 * collider is not this GameObject.
 */
using UnityEngine;

public class hideHG : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero).transform != transform)
            {
                GameObject.Find("hatgiong").transform.localScale = Vector3.zero;
            }
        }
    }
}
