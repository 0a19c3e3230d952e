/*
 * Opens a dialog when this object is tapped, and shows its first child only while
 * managerNhaNongSan's singleton holds a positive count of any item. A press stores the pointer's
 * world position in vt1 and the release stores it in vt2. The release counts as a tap only if the
 * two points are close. Separately, Update polls the counters on managerNhaNongSan.instance every
 * frame and toggles child 0 to match.
 */
using UnityEngine;
using UnityEngine.UI;
public class donhang : MonoBehaviour
{
    public GameObject dialog;
    /// <summary>
    /// World position of the pointer at press; OnMouseUp compares it with vt2, the position at
    /// release.
    /// </summary>
    public Vector3 vt1;
    public Vector3 vt2;


    private void OnMouseDown()
    {
        vt1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
    public void OnMouseUp()
    {
        vt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // The 0.1 world-unit threshold separates a tap from a drag. A press at (0,0,0) released at
        // (0.05,0,0) gives 0.05 and opens the dialog, while a release at (2,0,0) gives 2 and does
        // nothing.
        if (Vector3.Distance(vt1, vt2) < 0.1)
        {
            TouchCamera.instance.cam = false;
            // GameObject.Find needs an active object named "nenden" in the scene; if none exists
            // it returns null, and this line throws before the dialog is shown.
            GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(true);
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Hides child 0 when every counter is below 1; the object must have at least one child, or
        // GetChild throws.
        if (managerNhaNongSan.instance.lua < 1 && managerNhaNongSan.instance.ngo < 1 && managerNhaNongSan.instance.khoai < 1 
            && managerNhaNongSan.instance.dua < 1 && managerNhaNongSan.instance.mia < 1 && managerNhaNongSan.instance.cachua < 1 && managerNhaNongSan.instance.tao < 1 && managerNhaNongSan.instance.dao < 1 && managerNhaNongSan.instance.le < 1 
            && managerNhaNongSan.instance.matong1 < 1 && managerNhaNongSan.instance.matong2 < 1 && managerNhaNongSan.instance.banhmi1 < 1 && managerNhaNongSan.instance.banhmi2 < 1 && managerNhaNongSan.instance.banhmi3 < 1 && managerNhaNongSan.instance.banhmi4 < 1 && managerNhaNongSan.instance.cookies < 1 && managerNhaNongSan.instance.cupcake < 1 && managerNhaNongSan.instance.pancake < 1 && managerNhaNongSan.instance.applepie < 1 
            && managerNhaNongSan.instance.meatduck < 1 && managerNhaNongSan.instance.meatpig < 1 && managerNhaNongSan.instance.meatsheep < 1 && managerNhaNongSan.instance.egg < 1 && managerNhaNongSan.instance.thungsua < 1 && managerNhaNongSan.instance.grillpig < 1 && managerNhaNongSan.instance.grillsheep < 1 && managerNhaNongSan.instance.toastduck < 1 && managerNhaNongSan.instance.pizza1 < 1 && managerNhaNongSan.instance.pizza2 < 1 && managerNhaNongSan.instance.pizza3 < 1 && managerNhaNongSan.instance.pizza4 < 1 
            && managerNhaNongSan.instance.milk < 1 && managerNhaNongSan.instance.applemilk < 1 && managerNhaNongSan.instance.peachmilk < 1 && managerNhaNongSan.instance.cheese < 1)
        {
            transform.GetChild(0).gameObject.SetActive(false);
        }
        // Shows child 0 again as soon as any counter is positive, so the child follows the stock
        // by polling rather than through notifications from managerNhaNongSan.
        if (managerNhaNongSan.instance.lua > 0 || managerNhaNongSan.instance.ngo > 0 || managerNhaNongSan.instance.khoai > 0
            || managerNhaNongSan.instance.dua > 0 || managerNhaNongSan.instance.mia > 0 || managerNhaNongSan.instance.cachua > 0 || managerNhaNongSan.instance.tao > 0 || managerNhaNongSan.instance.dao > 0 || managerNhaNongSan.instance.le > 0
            || managerNhaNongSan.instance.matong1 > 0 || managerNhaNongSan.instance.matong2 > 0 || managerNhaNongSan.instance.banhmi1 > 0 || managerNhaNongSan.instance.banhmi2 > 0 || managerNhaNongSan.instance.banhmi3 > 0 || managerNhaNongSan.instance.banhmi4 >= 1 || managerNhaNongSan.instance.cookies > 0 || managerNhaNongSan.instance.cupcake > 0 || managerNhaNongSan.instance.pancake > 0 || managerNhaNongSan.instance.applepie > 0
            || managerNhaNongSan.instance.meatduck > 0 || managerNhaNongSan.instance.meatpig > 0 || managerNhaNongSan.instance.meatsheep > 0 || managerNhaNongSan.instance.egg > 0 || managerNhaNongSan.instance.thungsua > 0 || managerNhaNongSan.instance.grillpig > 0 || managerNhaNongSan.instance.grillsheep > 0 || managerNhaNongSan.instance.toastduck > 0 || managerNhaNongSan.instance.pizza1 > 0 || managerNhaNongSan.instance.pizza2 > 0 || managerNhaNongSan.instance.pizza3 > 0 || managerNhaNongSan.instance.pizza4 > 0
            || managerNhaNongSan.instance.milk > 0 || managerNhaNongSan.instance.applemilk > 0 || managerNhaNongSan.instance.peachmilk > 0 || managerNhaNongSan.instance.cheese > 0)
        {
            transform.GetChild(0).gameObject.SetActive(true);
        }
    }
}
