/*
 * Drives one slot on the order board, where the slot's id selects one stock counter on
 * managerNhaNongSan.instance, one fixed gold price and one sprite index. Start and OnEnable show
 * or hide the slot's fifth child by setting its scale to one or zero, depending on whether that
 * counter is above zero, so the marker is refreshed each time the slot becomes active. A press on
 * the slot is accepted only when its counter is positive and the PlayerPrefs key "xechay" holds 2,
 * the value every Awake writes while no truck is under way. An accepted press fills the detail
 * panel's texts and image, shows the panel, hides the dialog, and saves the id, a quantity of one
 * and the stock ceiling under the keys "dh", "soluong" and "soluongmax". Other game code can read
 * state from here only through the static instance field and those PlayerPrefs keys.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Because the class implements IPointerDownHandler, the EventSystem calls OnPointerDown when a
/// press lands, not when it is released. That needs an EventSystem in the scene and a raycast
/// target that this object or one of its children receives. The same component handles every good,
/// and only the inspector value of id tells the slots apart.
/// </summary>
public class itemdonhang : MonoBehaviour, IPointerDownHandler
{
    /// <summary>
    /// Every slot's Awake overwrites this field. Unity does not fix the Awake order between
    /// objects, so with several slots in the scene it ends up holding whichever slot awoke last. It
    /// does not follow the slot that was last tapped.
    /// </summary>
    public static itemdonhang instance;
    public GameObject xekhong;
    public GameObject xecohang;
    public GameObject xecotien;
    /// <summary>
    /// Hidden with SetActive(false) on every accepted press, which also stops its components. The
    /// detail panel, by contrast, is shown through its scale alone.
    /// </summary>
    public GameObject dialog;
    /// <summary>
    /// Any inspector assignment is replaced in Awake by the result of GameObject.Find, which is
    /// null when no active object with that exact name exists.
    /// </summary>
    public GameObject chamthan;
  
    /// <summary>
    /// Key for every lookup in this class. Values 0 through 34 each map to one stock counter, one
    /// price string and the same index into mangNongSan.instance.nongSan. Any other value matches
    /// no branch: the marker keeps whatever scale it had in the prefab and presses do nothing.
    /// </summary>
    public int id;
    public int time;
    public bool check;


    /// <summary>
    /// Shown by setting its localScale to one rather than by activating it. Nothing in this class
    /// shrinks it again, so it stays visible until some other code resets its scale.
    /// </summary>
    public GameObject chitietdonhang;
    /// <summary>
    /// Receives nongSan[id], so the picture shown always follows the slot's id, not the counter
    /// that was checked.
    /// </summary>
    public Image imgChitiet;
    /// <summary>
    /// Reset to the string "1" on every accepted press, in step with the PlayerPrefs key "soluong",
    /// which is set to 1 at the same moment.
    /// </summary>
    public Text soluong;
    /// <summary>
    /// Receives the unit price as a fixed string chosen by id. The price is never written to
    /// PlayerPrefs, so code that needs the number must read this text or keep its own table.
    /// </summary>
    public Text vang;

    /// <summary>
    /// Runs once per slot, before its first OnEnable and Start, even when the component starts
    /// disabled, as long as the GameObject is active.
    /// </summary>
    void Awake()
    {
        // Find searches the loaded scenes by name and ignores inactive objects. Its result is only
        // cached in this field here.
        chamthan = GameObject.Find("Broad");
        // Every slot writes 2 as it wakes, so loading the board puts the gate back at the value
        // OnPointerDown requires, unless a truck is under way (1): the order it carries must not
        // change before it is paid. If other code later stores a different value, presses on all
        // slots are refused until 2 is written again.
        if (PlayerPrefs.GetInt("xechay") != 1)
        {
            PlayerPrefs.SetInt("xechay", 2);
        }
        // Assigned last, so the field is set only after the Find and the PlayerPrefs write above
        // have run.
        instance = this;
    }

    /// <summary>
    /// Runs once, after the first OnEnable and before the first frame update, applying the same
    /// rule OnEnable just applied. The two calls give different results only if a counter changed
    /// between them.
    /// </summary>
    void Start()
    {
        // The rule is repeated for each id as an independent if. At most one condition can be
        // true, so exactly one block runs for ids 0 to 34 and none for any other id. Example: id 0
        // with lua equal to 5 sets the marker scale to (1,1,1), and lua equal to 0 sets it to
        // (0,0,0).
        if (id == 0)
        {
            if (managerNhaNongSan.instance.lua > 0)
            {
                // GetChild(4) is the fifth child in hierarchy order. Reordering the slot's
                // children changes which object is toggled, and a slot with fewer than five
                // children throws here. A scale of one restores the child at its normal size.
                this.transform.GetChild(4).localScale = new Vector3(1,1,1);
            }
            else
            {
                // The test is strictly greater than zero, so a counter of zero or any negative
                // value hides the marker. A zero scale keeps the child active and in place while
                // it draws nothing.
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        // From here on each block differs only in the id it compares and the counter it reads. The
        // counters follow the same id order as the price strings and the sprite indexes in
        // OnPointerDown.
        if (id == 1)
        {
            if (managerNhaNongSan.instance.ngo > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 2)
        {
            if (managerNhaNongSan.instance.dua > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 3)
        {
            if (managerNhaNongSan.instance.khoai > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 4)
        {
            if (managerNhaNongSan.instance.mia > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 5)
        {
            if (managerNhaNongSan.instance.cachua > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 6)
        {
            if (managerNhaNongSan.instance.tao > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 7)
        {
            if (managerNhaNongSan.instance.dao > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 8)
        {
            if (managerNhaNongSan.instance.le > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        // Ids 9 and 10 read two separate counters, matong1 and matong2, so each slot's marker
        // depends on its own counter alone.
        if (id == 9)
        {
            if (managerNhaNongSan.instance.matong1 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 10)
        {
            if (managerNhaNongSan.instance.matong2 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 11)
        {
            if (managerNhaNongSan.instance.banhmi1 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 12)
        {
            if (managerNhaNongSan.instance.banhmi2 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 13)
        {
            if (managerNhaNongSan.instance.banhmi3 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 14)
        {
            if (managerNhaNongSan.instance.banhmi4 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 15)
        {
            if (managerNhaNongSan.instance.applepie > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 16)
        {
            if (managerNhaNongSan.instance.cookies > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 17)
        {
            if (managerNhaNongSan.instance.cupcake > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 18)
        {
            if (managerNhaNongSan.instance.pancake > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        // Id 19 reads meatpig. Its marker is independent of id 23, which reads grillpig, even
        // though both names refer to pig.
        if (id == 19)
        {
            if (managerNhaNongSan.instance.meatpig > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 20)
        {
            if (managerNhaNongSan.instance.meatsheep > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 21)
        {
            if (managerNhaNongSan.instance.meatduck > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 22)
        {
            if (managerNhaNongSan.instance.egg > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 23)
        {
            if (managerNhaNongSan.instance.grillpig > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 24)
        {
            if (managerNhaNongSan.instance.grillsheep > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 25)
        {
            if (managerNhaNongSan.instance.toastduck > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 26)
        {
            if (managerNhaNongSan.instance.pizza1 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 27)
        {
            if (managerNhaNongSan.instance.pizza2 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 28)
        {
            if (managerNhaNongSan.instance.pizza3 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 29)
        {
            if (managerNhaNongSan.instance.pizza4 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 30)
        {
            if (managerNhaNongSan.instance.cheese > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 31)
        {
            if (managerNhaNongSan.instance.milk > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 32)
        {
            if (managerNhaNongSan.instance.applemilk > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 33)
        {
            if (managerNhaNongSan.instance.peachmilk > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        // Id 34 is the last handled value. A slot configured with 35 or above never changes its
        // marker scale in Start.
        if (id == 34)
        {
            if (managerNhaNongSan.instance.thungsua > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
    }

    /// <summary>
    /// Unity calls this on every activation, including the first, which comes before Start. Turning
    /// the board off and on therefore refreshes every marker. A counter that changes while the slot
    /// stays enabled is not shown until the next activation. managerNhaNongSan.instance must
    /// already be assigned at this point; reading a field through a null reference throws
    /// NullReferenceException and ends the method with the marker unchanged.
    /// </summary>
    void OnEnable()
    {
        // This chain must match the one in Start block for block. Adding a good means adding a
        // branch here, in Start and in OnPointerDown, plus a sprite at the same index in nongSan.
        if (id == 0)
        {
            if (managerNhaNongSan.instance.lua > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 1)
        {
            if (managerNhaNongSan.instance.ngo > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 2)
        {
            if (managerNhaNongSan.instance.dua > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 3)
        {
            if (managerNhaNongSan.instance.khoai > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 4)
        {
            if (managerNhaNongSan.instance.mia > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 5)
        {
            if (managerNhaNongSan.instance.cachua > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 6)
        {
            if (managerNhaNongSan.instance.tao > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 7)
        {
            if (managerNhaNongSan.instance.dao > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 8)
        {
            if (managerNhaNongSan.instance.le > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        // Id 9 again reads matong1, the same counter Start uses for this id, so the two methods
        // cannot disagree for the same stock value.
        if (id == 9)
        {
            if (managerNhaNongSan.instance.matong1 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 10)
        {
            if (managerNhaNongSan.instance.matong2 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 11)
        {
            if (managerNhaNongSan.instance.banhmi1 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 12)
        {
            if (managerNhaNongSan.instance.banhmi2 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 13)
        {
            if (managerNhaNongSan.instance.banhmi3 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 14)
        {
            if (managerNhaNongSan.instance.banhmi4 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 15)
        {
            if (managerNhaNongSan.instance.applepie > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 16)
        {
            if (managerNhaNongSan.instance.cookies > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 17)
        {
            if (managerNhaNongSan.instance.cupcake > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 18)
        {
            if (managerNhaNongSan.instance.pancake > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 19)
        {
            if (managerNhaNongSan.instance.meatpig > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 20)
        {
            if (managerNhaNongSan.instance.meatsheep > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 21)
        {
            if (managerNhaNongSan.instance.meatduck > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        // Id 22 reads egg. A count of 1 is enough to show the marker, because the test only asks
        // whether the counter is above zero.
        if (id == 22)
        {
            if (managerNhaNongSan.instance.egg > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 23)
        {
            if (managerNhaNongSan.instance.grillpig > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 24)
        {
            if (managerNhaNongSan.instance.grillsheep > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 25)
        {
            if (managerNhaNongSan.instance.toastduck > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 26)
        {
            if (managerNhaNongSan.instance.pizza1 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 27)
        {
            if (managerNhaNongSan.instance.pizza2 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 28)
        {
            if (managerNhaNongSan.instance.pizza3 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 29)
        {
            if (managerNhaNongSan.instance.pizza4 > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 30)
        {
            if (managerNhaNongSan.instance.cheese > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 31)
        {
            if (managerNhaNongSan.instance.milk > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 32)
        {
            if (managerNhaNongSan.instance.applemilk > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        if (id == 33)
        {
            if (managerNhaNongSan.instance.peachmilk > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
        // Ids above 34 reach the end of OnEnable with no branch taken.
        if (id == 34)
        {
            if (managerNhaNongSan.instance.thungsua > 0)
            {
                this.transform.GetChild(4).localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.transform.GetChild(4).localScale = new Vector3(0, 0, 0);
            }
        }
    }

    /// <summary>
    /// Each branch needs three things to hold at once: the id matches, that id's counter is
    /// positive, and "xechay" equals 2. If any of them fails, the method changes nothing at all.
    /// The panel stays as it was, the dialog stays active and no PlayerPrefs key is written. A
    /// second accepted press simply overwrites everything the first one set.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        
        // The && operators short-circuit from the left, so for a non-matching id neither the
        // counter nor PlayerPrefs is read. Example: id 0 with lua equal to 3 and "xechay" equal to
        // 2 gives quantity text "1", price text "20", dh 0, soluong 1 and soluongmax 3, and shows
        // sprite nongSan[0].
        if (id == 0 && managerNhaNongSan.instance.lua > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            // A text of "1" matches the saved quantity. With one unit, the price text is also the
            // total price.
            soluong.text = "1";
            vang.text = "20";
            // Stores the same id that picks the counter and the sprite, so a reader of "dh" can
            // map back to both.
            PlayerPrefs.SetInt("dh", id);
            // Resets the saved quantity to 1 even when an earlier order left a larger value under
            // this key.
            PlayerPrefs.SetInt("soluong", 1);
            // Captures the counter as it is at the moment of the press. If stock changes
            // afterwards, the saved ceiling keeps the old count until the slot is pressed again.
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.lua);
            // nongSan must hold an entry for every id from 0 to 34, in the same order as the
            // branches. An index past its end throws here, after the texts and the three
            // PlayerPrefs keys have already been written, but before the panel is shown and the
            // dialog is hidden.
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            // The panel becomes visible only after its texts and image are filled, so it never
            // appears with the previous order's contents.
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            // Deactivating the dialog comes last, so it stays active if any earlier step in this
            // branch throws.
            dialog.SetActive(false);
        }
        if (id == 1 && managerNhaNongSan.instance.ngo > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            // Example: id 1 with ngo equal to 12 saves soluongmax 12 and shows price "30".
            vang.text = "30";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.ngo);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 2 && managerNhaNongSan.instance.dua > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "35";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.dua);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 3 && managerNhaNongSan.instance.khoai > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            // Prices are fixed per id and do not depend on stock. Id 3 always shows "40", whether
            // khoai is 1 or 500.
            vang.text = "40";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.khoai);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 4 && managerNhaNongSan.instance.mia > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "45";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong",1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.mia);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 5 && managerNhaNongSan.instance.cachua > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "50";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.cachua);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 6 && managerNhaNongSan.instance.tao > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            // Prices do not rise with id. Id 6 shows "15", the lowest price here, below the "20"
            // of id 0.
            vang.text = "15";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.tao);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 7 && managerNhaNongSan.instance.dao > 0 && PlayerPrefs.GetInt("xechay") == 2) 
        {
            soluong.text = "1";
            vang.text = "20";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.dao);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 8 && managerNhaNongSan.instance.le > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "25";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.le);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 9 && managerNhaNongSan.instance.matong1 > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            // Id 9 shows "90" while id 10 shows "150", even though both slots read matong
            // counters.
            vang.text = "90";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.matong1);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 10 && managerNhaNongSan.instance.matong2 > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "150";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.matong2);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 11 && managerNhaNongSan.instance.banhmi1 > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            // Id 11 shows "150", the same as id 10. Two slots can share a price string and still
            // differ in counter and sprite.
            vang.text = "150";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.banhmi1);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 12 && managerNhaNongSan.instance.banhmi2 > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "170";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.banhmi2);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 13 && managerNhaNongSan.instance.banhmi3 > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "200";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.banhmi3);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 14 && managerNhaNongSan.instance.banhmi4 > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "220";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.banhmi4);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 15 && managerNhaNongSan.instance.applepie > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "250";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.applepie);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 16 && managerNhaNongSan.instance.cookies > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "270";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.cookies);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 17 && managerNhaNongSan.instance.cupcake > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "280";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.cupcake);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 18 && managerNhaNongSan.instance.pancake > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            // Id 18 shows "300", the highest price among ids 0 to 25, and the next id drops back
            // to "85".
            vang.text = "300";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.pancake);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 19 && managerNhaNongSan.instance.meatpig > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            // Example: id 19 with meatpig equal to 2 saves soluongmax 2, shows price "85" and
            // sprite nongSan[19].
            vang.text = "85";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.meatpig);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 20 && managerNhaNongSan.instance.meatsheep > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "90";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.meatsheep);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 21 && managerNhaNongSan.instance.meatduck > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "95";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.meatduck);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 22 && managerNhaNongSan.instance.egg > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            // Id 22 shows "65", the same price as id 34. Neither slot depends on the other's
            // counter.
            vang.text = "65";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.egg);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 23 && managerNhaNongSan.instance.grillpig > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "230";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.grillpig);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 24 && managerNhaNongSan.instance.grillsheep > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "250";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.grillsheep);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 25 && managerNhaNongSan.instance.toastduck > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "270";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.toastduck);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 26 && managerNhaNongSan.instance.pizza1 > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            // Ids 26 to 29 carry the top price band, from "500" up to "650" in steps of 50.
            vang.text = "500";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.pizza1);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 27 && managerNhaNongSan.instance.pizza2 > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "550";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.pizza2);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 28 && managerNhaNongSan.instance.pizza3 > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "600";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.pizza3);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 29 && managerNhaNongSan.instance.pizza4 > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "650";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.pizza4);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 30 && managerNhaNongSan.instance.cheese > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            // Id 30 shows "200", the same string as id 13, so text alone cannot identify the good.
            // Only the saved "dh" value does.
            soluong.text = "1";
            vang.text = "200";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.cheese);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 31 && managerNhaNongSan.instance.milk > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "220";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.milk);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 32 && managerNhaNongSan.instance.applemilk > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "250";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.applemilk);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        if (id == 33 && managerNhaNongSan.instance.peachmilk > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "270";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.peachmilk);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
        // This is the last branch. For id 34 with thungsua equal to 4, the press shows price "65"
        // and saves soluongmax 4. Ids outside 0 to 34 never reach any branch, so pressing such a
        // slot does nothing.
        if (id == 34 && managerNhaNongSan.instance.thungsua > 0 && PlayerPrefs.GetInt("xechay") == 2)
        {
            soluong.text = "1";
            vang.text = "65";
            PlayerPrefs.SetInt("dh", id);
            PlayerPrefs.SetInt("soluong", 1);
            PlayerPrefs.SetInt("soluongmax", managerNhaNongSan.instance.thungsua);
            imgChitiet.sprite = mangNongSan.instance.nongSan[id];
            chitietdonhang.transform.localScale = new Vector3(1, 1, 1);
            dialog.SetActive(false);
        }
    }
}
