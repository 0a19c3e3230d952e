/*
 * Builds a shop list once, at Start, by cloning a template card ten times under the template's own
 * parent and filling each clone's icon, name, price and status text by child index. Cards 0 to 4
 * carry the animal names and cards 5 to 9 the matching housing names, and each pair shares one
 * threshold compared against the PlayerPrefs int "kinhnghiem". The system language only picks
 * which strings are written: the Vietnamese and English branches use the same thresholds, prices,
 * sprites and child indices. Each iteration also writes its index into itemAnimal.instance.id and
 * muaVatNuoi.instance.id, and the template is hidden after the loop.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs the template and all ten sprites assigned in the Inspector. A missing template makes the
/// first Instantiate throw, while a missing sprite leaves that card's Image with no sprite.
/// </summary>
public class ShopAnimal : MonoBehaviour
{
    /// <summary>
    /// Template card whose children are reached by index: 1 is the icon Image, 2 the name Text, 3
    /// the status Text, 4 the price Text and 6 the count Text. Children 0 and 5 are never touched.
    /// Reordering these children breaks every GetChild call below, since a missing component makes
    /// GetComponent return null and the next property access throws.
    /// </summary>
    public GameObject animal;
    /// <summary>
    /// Icons for cards 0 to 4, used in field order: this one goes on card 0 and the one on the line
    /// after cuu's goes on card 5.
    /// </summary>
    public Sprite ga;
    public Sprite bo;
    public Sprite vit;
    public Sprite heo;
    public Sprite cuu;
    /// <summary>
    /// Icons for cards 5 to 9, in the same order as the five sprites above, so card i + 5 shares
    /// its unlock threshold with card i.
    /// </summary>
    public Sprite chuongga;
    public Sprite chuongbo;
    public Sprite chuongvit;
    public Sprite chuongheo;
    public Sprite chuongcuu;
    void Awake()
    {
        
    }
    /// <summary>
    /// Nothing in this class refreshes the cards afterwards, so they show the experience and
    /// purchase keys as read at this moment.
    /// </summary>
    private void Start()
    {
        // Any system language other than Vietnamese, including unknown ones, takes the English
        // branch.
        if(Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            // Exactly ten passes, and each index has its own if block. Raising the count without
            // adding a block would leave extra clones that show the template's unmodified content.
            for (int i = 0; i < 10; i++)
            {
                // The clone is made while the template is still active, so it starts active; the
                // template is hidden only after the loop.
                GameObject An = Instantiate(animal);
                // Passing false keeps the clone's local position, rotation and scale from the
                // template instead of preserving world placement, so each UI card keeps the
                // template's layout under the same parent.
                An.transform.SetParent(animal.transform.parent, false);
                if (i == 0)
                {
                    // Both ids are overwritten on every pass, so after the loop they hold 9; the
                    // clones themselves store no index through these assignments.
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = ga;
                    An.transform.GetChild(2).GetComponent<Text>().text = "Con gà";
                    // Prices are fixed strings: card 0 shows 20, and each following animal card
                    // adds 10, up to 60 on card 4.
                    An.transform.GetChild(4).GetComponent<Text>().text = "20";
                    // A full white tint shows the sprite in its own colours. Cards 0 and 5 skip
                    // the experience check entirely and always show as unlocked.
                    An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    An.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                }
                if (i == 1)
                {
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = bo;
                    An.transform.GetChild(2).GetComponent<Text>().text = "Con bò";
                    An.transform.GetChild(4).GetComponent<Text>().text = "30";
                    // GetInt returns 0 when the key is missing, so on a fresh save every threshold
                    // fails and only cards 0 and 5 look unlocked. Example: with 1400 stored, 1400
                    // >= 550 and 1400 >= 1370 pass, so cards 1, 2, 6 and 7 unlock, while 2490 and
                    // 3190 keep cards 3, 4, 8 and 9 greyed.
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    }
                    else
                    {
                        // Image colour multiplies the sprite, so 80 on each channel scales it to
                        // about 80/255, roughly a third of its brightness. The card is greyed out
                        // but stays fully opaque.
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        // The text names a level, but the check compares raw "kinhnghiem" against
                        // 550. Change the number in this string and the threshold together, or the
                        // label and the rule will disagree.
                        An.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 4";
                    }
                }
                if (i == 2)
                {
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = vit;
                    An.transform.GetChild(2).GetComponent<Text>().text = "Con vit";
                    An.transform.GetChild(4).GetComponent<Text>().text = "40";
                    // Thresholds rise with the index: 550, 1370, 2490 and 3190 for cards 1 to 4.
                    // Housing cards 6 to 9 reuse the same values, so an animal and its housing
                    // unlock at the same moment.
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    }
                    else
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        // Locked cards keep their name, sprite and price; only the tint and status
                        // line change.
                        An.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 6";
                    }
                   
                }
                if (i == 3)
                {
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = heo;
                    An.transform.GetChild(2).GetComponent<Text>().text = "Con heo";
                    An.transform.GetChild(4).GetComponent<Text>().text = "50";
                    // Comparison is >=, so a stored value of exactly 2490 already unlocks this
                    // card.
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 2490)
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    }
                    else
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 8";
                    }
                }
                if (i == 4)
                {
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = cuu;
                    An.transform.GetChild(2).GetComponent<Text>().text = "Con cừu";
                    An.transform.GetChild(4).GetComponent<Text>().text = "60";
                    // Highest threshold; below 3190 both this card and card 9 stay greyed.
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 3190)
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    }
                    else
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 9";
                    }
                }
                // Unlike cards 6 to 9, no purchase key is read here, so this card always shows 1/1
                // in child 6.
                if (i == 5)
                {
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = chuongga;
                    An.transform.GetChild(2).GetComponent<Text>().text = "Chuồng gà";
                    // Housing prices run from 100 to 300 in steps of 50 across cards 5 to 9.
                    An.transform.GetChild(4).GetComponent<Text>().text = "100";
                    An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    An.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    An.transform.GetChild(6).GetComponent<Text>().text = "1/1";
                }
                if (i == 6)
                {
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = chuongbo;
                    An.transform.GetChild(2).GetComponent<Text>().text = "Chuồng bò";
                    An.transform.GetChild(4).GetComponent<Text>().text = "150";
                    // Same 550 threshold as card 1, so this card unlocks together with it.
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
                    {
                        // HasKey tests only that the key exists, so any stored value under
                        // "damuabo", even 0, shows 1/1. When the key is absent, child 6 keeps
                        // whatever text the template has.
                        if (PlayerPrefs.HasKey("damuabo"))
                        {
                            An.transform.GetChild(6).GetComponent<Text>().text = "1/1";
                        }
                        // The unlocked tint and text apply whether or not the purchase key exists;
                        // the key only changes the count text.
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    }
                    else
                    {
                        // When locked, the purchase key is never read, so a stored "damuabo" with
                        // experience below 550 leaves the count showing the template's text.
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 4";
                    }
                }
                if (i == 7)
                {
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = chuongvit;
                    An.transform.GetChild(2).GetComponent<Text>().text = "Chuồng vịt";
                    An.transform.GetChild(4).GetComponent<Text>().text = "200";
                    // Same pattern as card 6, with threshold 1370 and key "damuavit".
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
                    {
                        if (PlayerPrefs.HasKey("damuavit"))
                        {
                            An.transform.GetChild(6).GetComponent<Text>().text = "1/1";
                        }
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    }
                    else
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 6";
                    }
                }
                if (i == 8)
                {
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = chuongheo;
                    An.transform.GetChild(2).GetComponent<Text>().text = "Chuồng heo";
                    An.transform.GetChild(4).GetComponent<Text>().text = "250";
                    // Same pattern, with threshold 2490 and key "damuaheo".
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 2490)
                    {
                        if (PlayerPrefs.HasKey("damuaheo"))
                        {
                            An.transform.GetChild(6).GetComponent<Text>().text = "1/1";
                        }
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    }
                    else
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 8";
                    }
                }
                // Last index the loop reaches; no block exists for values of 10 or more.
                if (i == 9)
                {
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = chuongcuu;
                    An.transform.GetChild(2).GetComponent<Text>().text = "Chuồng cừu";
                    An.transform.GetChild(4).GetComponent<Text>().text = "300";
                    // Same pattern, with threshold 3190 and key "damuacuu".
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 3190)
                    {
                        if (PlayerPrefs.HasKey("damuacuu"))
                        {
                            An.transform.GetChild(6).GetComponent<Text>().text = "1/1";
                        }
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
                    }
                    else
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 9";
                    }
                }
            }
            // Hidden only after all ten clones exist, because Instantiate copies the active state,
            // and deactivating it earlier would make every clone start inactive. The template
            // stays in the hierarchy as an inactive sibling of the clones.
            animal.SetActive(false);
        }
        else
        {
            // Mirrors the Vietnamese loop index for index. Any change to a threshold, price,
            // sprite, key or child index has to be made in both branches, or the two languages
            // will show different shops.
            for (int i = 0; i < 10; i++)
            {
                // Same cloning and parenting as the other branch, so the clones are ordered under
                // the parent by index.
                GameObject An = Instantiate(animal);
                An.transform.SetParent(animal.transform.parent, false);
                if (i == 0)
                {
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = ga;
                    // Only the strings differ from the Vietnamese branch: the name still goes to
                    // child 2 and the status to child 3.
                    An.transform.GetChild(2).GetComponent<Text>().text = "Chicken";
                    An.transform.GetChild(4).GetComponent<Text>().text = "20";
                    An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    An.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                }
                if (i == 1)
                {
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = bo;
                    An.transform.GetChild(2).GetComponent<Text>().text = "Cow";
                    An.transform.GetChild(4).GetComponent<Text>().text = "30";
                    // Same 550 check; a missing key reads as 0 here too.
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                    }
                    else
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        // Locked text for the 550 threshold, naming the same level as the
                        // Vietnamese string.
                        An.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 4";
                    }
                }
                if (i == 2)
                {
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = vit;
                    An.transform.GetChild(2).GetComponent<Text>().text = "Duck";
                    An.transform.GetChild(4).GetComponent<Text>().text = "40";
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                    }
                    else
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 6";
                    }

                }
                if (i == 3)
                {
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = heo;
                    An.transform.GetChild(2).GetComponent<Text>().text = "Pig";
                    An.transform.GetChild(4).GetComponent<Text>().text = "50";
                    // Same 2490 threshold as card 8 in this branch.
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 2490)
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                    }
                    else
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 8";
                    }
                }
                if (i == 4)
                {
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = cuu;
                    An.transform.GetChild(2).GetComponent<Text>().text = "Sheep";
                    An.transform.GetChild(4).GetComponent<Text>().text = "60";
                    // Same 3190 threshold as card 9 in this branch.
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 3190)
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                    }
                    else
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 9";
                    }
                }
                if (i == 5)
                {
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = chuongga;
                    An.transform.GetChild(2).GetComponent<Text>().text = "Hen coop";
                    // The count is written before the price here, unlike the Vietnamese branch.
                    // The order has no effect because each line sets a different child.
                    An.transform.GetChild(6).GetComponent<Text>().text = "1/1";
                    An.transform.GetChild(4).GetComponent<Text>().text = "100";
                    An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    An.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                }
                if (i == 6)
                {
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = chuongbo;
                    An.transform.GetChild(2).GetComponent<Text>().text = "Cow house";
                    An.transform.GetChild(4).GetComponent<Text>().text = "150";
                    // In this branch the unlocked tint and text are set before the purchase-key
                    // check. The result matches the Vietnamese branch, since the check only
                    // touches child 6.
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                        if (PlayerPrefs.HasKey("damuabo"))
                        {
                            An.transform.GetChild(6).GetComponent<Text>().text = "1/1";
                        }
                    }
                    else
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 4";
                    }
                }
                if (i == 7)
                {
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = chuongvit;
                    An.transform.GetChild(2).GetComponent<Text>().text = "Duck nest";
                    An.transform.GetChild(4).GetComponent<Text>().text = "200";
                    // Same rule as the Vietnamese card 7: 1370 unlocks it, and "damuavit" adds 1/1
                    // only when unlocked.
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
                    {
                        if (PlayerPrefs.HasKey("damuavit"))
                        {
                            An.transform.GetChild(6).GetComponent<Text>().text = "1/1";
                        }
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                    }
                    else
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 6";
                    }
                }
                if (i == 8)
                {
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = chuongheo;
                    An.transform.GetChild(2).GetComponent<Text>().text = "Pigsty";
                    An.transform.GetChild(4).GetComponent<Text>().text = "250";
                    // Same rule as the Vietnamese card 8, with 2490 and "damuaheo".
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 2490)
                    {
                        if (PlayerPrefs.HasKey("damuaheo"))
                        {
                            An.transform.GetChild(6).GetComponent<Text>().text = "1/1";
                        }
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                    }
                    else
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 8";
                    }
                }
                if (i == 9)
                {
                    itemAnimal.instance.id = i;
                    muaVatNuoi.instance.id = i;
                    An.transform.GetChild(1).GetComponent<Image>().sprite = chuongcuu;
                    An.transform.GetChild(2).GetComponent<Text>().text = "Sheep house";
                    An.transform.GetChild(4).GetComponent<Text>().text = "300";
                    // Same rule as the Vietnamese card 9, with 3190 and "damuacuu".
                    if (PlayerPrefs.GetInt("kinhnghiem") >= 3190)
                    {
                        if (PlayerPrefs.HasKey("damuacuu"))
                        {
                            An.transform.GetChild(6).GetComponent<Text>().text = "1/1";
                        }
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
                    }
                    else
                    {
                        An.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
                        An.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 9";
                    }
                }
            }
            // Same final step as the other branch. The template has to be made active again before
            // any further cloning, or new cards would start hidden.
            animal.SetActive(false);
        }
    }
}
