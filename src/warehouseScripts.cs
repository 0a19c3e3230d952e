/*
 * Opens the warehouse dialog on a tap. Press and release points less than 0.1 world units apart
 * turn off camera touch control through TouchCamera and show nenden and dialogWarehouse by setting
 * their scale to 1.
 */
using UnityEngine;

public class warehouseScripts : MonoBehaviour
{
    public GameObject dialogWarehouse;
   
    public Vector3 vt1;
    public Vector3 vt2;
    private void OnMouseDown()
    {
        this.vt1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }

    private void OnMouseUp()
    {
        this.vt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        if(Vector3.Distance(this.vt1,this.vt2)<0.1)
        {
            TouchCamera.instance.cam = false;
            GameObject.Find("nenden").transform.localScale = new Vector3(1,1,1);
            dialogWarehouse.transform.localScale = new Vector3(1,1,1);
        }
    }
}
