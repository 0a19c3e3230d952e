/*
 * Drags a world object out of a UI element. Starting a drag turns off camera panning and spawns
 * doituongtha at the pointer. When the pointer leaves all UI, the object is re-created at z 0 and
 * then follows at z -2. Releasing destroys it and restores panning.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class KeoBanhMi : MonoBehaviour, IDragHandler,IBeginDragHandler,IPointerUpHandler,IPointerDownHandler, IPointerClickHandler{
    public GameObject doituongtha;
    public GameObject obj;
    public bool check;
    public GameObject dialog;
    public void OnBeginDrag(PointerEventData eventData)
    {
        TouchCamera.instance.cam = false;
        Vector3 vt = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        vt.z = 0;
        obj = Instantiate(doituongtha, vt, Quaternion.identity);
    }

    public void OnDrag(PointerEventData eventData)
    {
        // The dialog is hidden by scale 0 on every drag frame.
        dialog.transform.localScale = new Vector3(0, 0, 0);
        if (!check)
        {
            Vector3 vt = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            obj.transform.position = vt;
            // pointerEnter is null when the pointer is over no UI object, which is the cue to
            // switch to the world-placed copy.
            if (eventData.pointerEnter == null)
            {
                check = true;
                Destroy(obj);
                Vector3 vt1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                vt1.z = 0;
                obj = Instantiate(doituongtha, vt1, Quaternion.identity);
                
            }
        }
        else if (check == true)
        {
            
            Vector3 vt = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            vt.z = -2f;
            obj.transform.position = vt;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if(eventData.pointerPress == null)
        {
            Debug.Log("abc");
        }
        if(!EventSystem.current.IsPointerOverGameObject())
        {
            Debug.Log("aaa");
        }
    }

    /// <summary>
    /// Left empty but needed: Unity delivers OnPointerUp only to handlers that also implement
    /// IPointerDownHandler.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData) {
    }
    public void OnPointerUp(PointerEventData eventData) {
        TouchCamera.instance.cam = true;
        check = false;
        Destroy(obj);       

    }


}
