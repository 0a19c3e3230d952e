/*
 * On a left press, scales dialogMilk to zero when the 2D raycast at the pointer returns a collider
 * other than this GameObject.
 */
using UnityEngine;

public class hideMilk : MonoBehaviour
{
  // Update is called once per frame
  void Update()
  {
    if (Input.GetMouseButtonDown(0))
    {
      if (Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero).transform != transform)
      {
        GameObject.Find("dialogMilk").transform.localScale = Vector3.zero;
      }
    }
  }
}
