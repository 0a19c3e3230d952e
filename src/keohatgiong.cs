/*
 * Drags a seed from a UI slot into the world. Beginning a drag turns off camera touch control and
 * spawns doituongtha at the pointer with z 0. While the pointer is over UI the copy follows it.
 * Once the pointer leaves all UI (pointerEnter null), the copy is replaced by a fresh one and
 * check makes it follow at z -2. Releasing restores the camera, resets check and destroys the
 * copy.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class keohatgiong : MonoBehaviour,IBeginDragHandler,IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public GameObject doituongtha;
    public GameObject obj;
    public bool check;
    public GameObject dialog;
    public void OnBeginDrag(PointerEventData eventData)
    {
        TouchCamera.instance.cam = false;
        Vector3 lt = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        lt.z = 0;
        this.obj = Instantiate(doituongtha, lt, Quaternion.identity);
    }
    
    public void OnDrag(PointerEventData eventData)
    {
        // Shrinks the dialog to zero on every drag step, so it stays out of view during the drag.
        dialog.transform.localScale = new Vector3(0,0,0);
        if (!this.check)
        {
             Vector3 lt = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            lt.z = 0;
            this.obj.transform.position = lt;
            if (eventData.pointerEnter == null)
            {
                this.check = true;
                Destroy(this.obj);
                Vector3 lt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                lt2.z = 0;
                this.obj = Instantiate(doituongtha, lt2, Quaternion.identity);
            }
        }
        else if (this.check)
        {
            Vector3 lt = Camera.main.ScreenToWorldPoint(Input.mousePosition);
             lt.z = -2;
            this.obj.transform.position = lt;
        }
    } 


    public void OnPointerDown(PointerEventData eventData)
    {
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        TouchCamera.instance.cam = true;
        this.check = false;
        Destroy(this.obj);
    }

 
}
