/*
 * Drag and drop that spawns a copy of doituongtha at the pointer on drag start, shrinks dialog to
 * zero scale and moves the copy while dragging, then on release restores dialog, destroys the copy
 * and clears check. OnBeginDrag must run before OnDrag, since OnDrag moves obj, which OnBeginDrag
 * sets.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class KeoThucAn : MonoBehaviour, IPointerDownHandler, IBeginDragHandler, IDragHandler, IPointerUpHandler {
    public GameObject doituongtha;
    public GameObject obj;
    /// <summary>
    /// False while the pointer is still over a UI element; once true, OnDrag only repositions the
    /// copy at z -2 until pointer up resets it.
    /// </summary>
    public bool check;
    public GameObject dialog;
    public void OnPointerDown(PointerEventData eventData) {
        
    }
    public void OnBeginDrag(PointerEventData eventData) {
        Vector3 toado_thucte = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        toado_thucte.z = 0;
        obj = Instantiate(doituongtha, toado_thucte, Quaternion.identity);
        
    }
    public void OnDrag(PointerEventData eventData) {
        if (!check) {
            dialog.transform.localScale = new Vector3(0, 0, 0);
            obj.transform.position = Camera.main.ScreenToWorldPoint (Input.mousePosition);
            // A null pointerEnter means the pointer has left every raycast target, so the copy is
            // replaced by a fresh instance at z 0 and the drag switches modes.
            if (eventData.pointerEnter == null) {
                check = true;
                Destroy(obj);
                Vector3 toado_thucte = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                toado_thucte.z = 0;
                obj = Instantiate(doituongtha, toado_thucte, Quaternion.identity);
            }
        }
        else if (check == true) {
            Vector3 toado_thucte = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            toado_thucte.z = -2;
            obj.transform.position = toado_thucte;
        }
       
    }
    public void OnPointerUp(PointerEventData eventData) {
        dialog.transform.localScale = new Vector3(1, 1, 1);
        Destroy(obj);
        check = false;
    }
    
}
