/*
 * Builds the building shop list once at startup by cloning a template UI row nine times under the
 * template's own parent. Each clone gets an icon, name, status, owned count and price from saved
 * PlayerPrefs values. The Vietnamese branch runs when the system language is Vietnamese and the
 * English branch runs otherwise. Both branches use the same child slots, prices and experience
 * thresholds. Every iteration also writes its index into itemHouse.instance.id and
 * muaNha.instance.id, so when the loop ends both hold 8.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShopHouse : MonoBehaviour
{
	/// <summary>
	/// Template row that every entry is cloned from. It needs at least six children: child 1 holds
	/// an Image (the icon), and children 2 to 5 hold Text for the name, status, owned/max count and
	/// price. Child 0 is never touched here.
	/// </summary>
	[SerializeField]
	public GameObject item;
	[SerializeField]
	public GameObject itemcoppy;

	// Use this for initialization
	private void Start()
	{
		// Only exact Vietnamese gets the Vietnamese labels; every other system language falls
		// through to the English branch.
		if (Application.systemLanguage == SystemLanguage.Vietnamese)
		{
			for (int i = 0; i < 9; i++)
			{
				// The template is still active at this point because it is hidden only after the
				// loop. The clone is activated explicitly on the next line anyway.
				GameObject house = Object.Instantiate(item);
				house.SetActive(true);
				// Passing false for worldPositionStays keeps the clone's local transform values,
				// so it lays out under the parent the same way the template does.
				house.transform.SetParent(item.transform.parent, false);
				// The icon comes from the shared sprite collection by loop index, so that
				// collection must hold at least nine sprites in shop order.
				house.transform.GetChild(1).GetComponent<Image>().sprite = mangIconShop.instance.img[i];
				// The if blocks are independent and not chained with else, but each tests a
				// distinct index, so exactly one block runs per clone.
				if (i == 0)
				{
					itemHouse.instance.id = i;
					muaNha.instance.id = i;
					house.transform.GetChild(2).GetComponent<Text>().text = "Ô đất";
					house.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
					// PlayerPrefs.GetInt returns 0 for a missing key, so on a save that lacks
					// these keys the count reads "0/0".
					house.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongdat") + "/" + PlayerPrefs.GetInt("tongdatmax");
					house.transform.GetChild(5).GetComponent<Text>().text = "0";
				}
				if (i == 1)
				{
					house.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
					itemHouse.instance.id = i;
					muaNha.instance.id = i;
					house.transform.GetChild(2).GetComponent<Text>().text = "Máy Xay";
					house.transform.GetChild(5).GetComponent<Text>().text = "300";
					house.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongmayxay") + "/" + PlayerPrefs.GetInt("tongmayxaymax");
				}
				if (i == 2)
				{
					itemHouse.instance.id = i;
					muaNha.instance.id = i;
					house.transform.GetChild(2).GetComponent<Text>().text = "Lò bánh mỳ";
					house.transform.GetChild(5).GetComponent<Text>().text = "400";
					// Experience gates in ascending order are 100, 550, 1370 (indices 4 and 5),
					// 1890, 3190 and 4020. For example, with 600 experience, indices 2 and 3 show
					// as unlocked and indices 4 to 8 show as locked.
					if (PlayerPrefs.GetInt("kinhnghiem") >= 100)
					{
						house.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
						house.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongbake") + "/" + PlayerPrefs.GetInt("tongbakemax");
					}
					else
					{
						// Grey tint on the icon marks a locked entry. The alpha stays at 255, so
						// the icon is darkened but still visible.
						house.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						house.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 2";
						// A locked entry always shows "0/1", whatever count values are saved.
						house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (i == 3)
				{
					itemHouse.instance.id = i;
					muaNha.instance.id = i;
					house.transform.GetChild(2).GetComponent<Text>().text = "Nhà máy sữa";
					house.transform.GetChild(5).GetComponent<Text>().text = "500";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
					{
						house.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
						house.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("nhamaysua") + "/" + PlayerPrefs.GetInt("nhamaysuamax");
					}
					else
					{
						house.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						house.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 4";
						house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (i == 4)
				{
					itemHouse.instance.id = i;
					muaNha.instance.id = i;
					house.transform.GetChild(2).GetComponent<Text>().text = "Nhà nuôi ong";
					house.transform.GetChild(5).GetComponent<Text>().text = "600";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
					{
						house.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
						// Only the key's presence is tested, not its value, so any stored value
						// for this key shows "1/1". When the key is absent, the icon is explicitly
						// reset to full white before "0/1" is shown.
						if (!PlayerPrefs.HasKey("nhanuoiong"))
						{
							house.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
							house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
						}
						else
						{
							house.transform.GetChild(4).GetComponent<Text>().text = "1/1";
						}
					}
					else
					{
						house.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						house.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 6";
						house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (i == 5)
				{
					itemHouse.instance.id = i;
					muaNha.instance.id = i;
					house.transform.GetChild(2).GetComponent<Text>().text = "Cửa hàng mật";
					house.transform.GetChild(5).GetComponent<Text>().text = "700";
					// This threshold is the same as the one at index 4, so both entries unlock
					// together at 1370 experience.
					if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
					{
						house.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
						if (!PlayerPrefs.HasKey("cuahangmat"))
						{
							house.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
							house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
						}
						else
						{
							house.transform.GetChild(4).GetComponent<Text>().text = "1/1";
						}
					}
					else
					{
						house.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						house.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 6";
						house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (i == 6)
				{
					itemHouse.instance.id = i;
					muaNha.instance.id = i;
					house.transform.GetChild(2).GetComponent<Text>().text = "Nhà máy đường";
					house.transform.GetChild(5).GetComponent<Text>().text = "800";
					// Like index 4 and index 5, this entry uses a presence-only marker key rather
					// than a count/max pair.
					if (PlayerPrefs.GetInt("kinhnghiem") >= 1890)
					{
						house.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
						if (!PlayerPrefs.HasKey("nhamayduong"))
						{
							house.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
							house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
						}
						else
						{
							house.transform.GetChild(4).GetComponent<Text>().text = "1/1";
						}
					}
					else
					{
						house.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						house.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 7";
						house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (i == 7)
				{
					itemHouse.instance.id = i;
					muaNha.instance.id = i;
					house.transform.GetChild(2).GetComponent<Text>().text = "Máy nướng thịt";
					house.transform.GetChild(5).GetComponent<Text>().text = "900";
					// Unlike the presence-key entries, this one reads a count/max pair once it is
					// unlocked, so it can show values other than 0 or 1.
					if (PlayerPrefs.GetInt("kinhnghiem") >= 3190)
					{
						house.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
						house.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongmaynuong") + "/" + PlayerPrefs.GetInt("tongmaynuongmax");
					}
					else
					{
						house.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						house.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 9";
						house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (i == 8)
				{
					itemHouse.instance.id = i;
					muaNha.instance.id = i;
					house.transform.GetChild(2).GetComponent<Text>().text = "Pizza";
					house.transform.GetChild(5).GetComponent<Text>().text = "1000";
					// This is the highest gate in the list. With 4019 experience every entry
					// except this one is unlocked, and at 4020 all nine are unlocked.
					if (PlayerPrefs.GetInt("kinhnghiem") >= 4020)
					{
						house.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
						if (!PlayerPrefs.HasKey("pizza"))
						{
							house.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
							house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
						}
						else
						{
							house.transform.GetChild(4).GetComponent<Text>().text = "1/1";
						}
					}
					else
					{
						house.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						house.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 10";
						house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
			}
			// Hiding the template after cloning keeps it from showing as a tenth row beside the
			// nine clones, which share its parent.
			item.SetActive(false);
		}
		else
		{
			// The English branch mirrors the Vietnamese one index for index. Any change to a
			// price, threshold, key or child slot has to be made in both branches.
			for (int j = 0; j < 9; j++)
			{
				GameObject house = Object.Instantiate(item);
				house.SetActive(true);
				house.transform.SetParent(item.transform.parent, false);
				house.transform.GetChild(1).GetComponent<Image>().sprite = mangIconShop.instance.img[j];
				if (j == 0)
				{
					// Here the status text is set before the id writes. The order does not matter
					// because the two kinds of writes touch unrelated objects.
					house.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
					itemHouse.instance.id = j;
					muaNha.instance.id = j;
					house.transform.GetChild(2).GetComponent<Text>().text = "Land";
					// This is the same land count/max pair as in the Vietnamese branch. A fresh
					// save with neither key shows "0/0".
					house.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongdat") + "/" + PlayerPrefs.GetInt("tongdatmax");
					house.transform.GetChild(5).GetComponent<Text>().text = "0";
				}
				if (j == 1)
				{
					house.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
					itemHouse.instance.id = j;
					muaNha.instance.id = j;
					house.transform.GetChild(2).GetComponent<Text>().text = "Grind machine";
					house.transform.GetChild(5).GetComponent<Text>().text = "300";
					house.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongmayxay") + "/" + PlayerPrefs.GetInt("tongmayxaymax");
				}
				if (j == 2)
				{
					itemHouse.instance.id = j;
					muaNha.instance.id = j;
					house.transform.GetChild(2).GetComponent<Text>().text = "Bakery";
					house.transform.GetChild(5).GetComponent<Text>().text = "400";
					// The threshold of 100 matches the Vietnamese branch. The level hint below is
					// fixed text and is not derived from the threshold.
					if (PlayerPrefs.GetInt("kinhnghiem") >= 100)
					{
						house.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
						house.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongbake") + "/" + PlayerPrefs.GetInt("tongbakemax");
					}
					else
					{
						house.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						house.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 2";
						house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (j == 3)
				{
					itemHouse.instance.id = j;
					muaNha.instance.id = j;
					house.transform.GetChild(2).GetComponent<Text>().text = "Milk factory";
					house.transform.GetChild(5).GetComponent<Text>().text = "500";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
					{
						house.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
						// This count reads "nhamaysua" and "nhamaysuamax", the same keys as the
						// Vietnamese branch. Those keys differ in naming style from the other
						// count pairs, so a rename has to keep both branches aligned.
						house.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("nhamaysua") + "/" + PlayerPrefs.GetInt("nhamaysuamax");
					}
					else
					{
						house.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						house.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 4";
						house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (j == 4)
				{
					itemHouse.instance.id = j;
					muaNha.instance.id = j;
					house.transform.GetChild(2).GetComponent<Text>().text = "Bee hive";
					house.transform.GetChild(5).GetComponent<Text>().text = "600";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
					{
						house.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
						// This uses the same presence-only check as the Vietnamese branch, so
						// saving any value under "nhanuoiong" shows the entry as built.
						if (!PlayerPrefs.HasKey("nhanuoiong"))
						{
							house.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
							house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
						}
						else
						{
							house.transform.GetChild(4).GetComponent<Text>().text = "1/1";
						}
					}
					else
					{
						house.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						house.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 6";
						house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (j == 5)
				{
					itemHouse.instance.id = j;
					muaNha.instance.id = j;
					house.transform.GetChild(2).GetComponent<Text>().text = "Honey shop";
					house.transform.GetChild(5).GetComponent<Text>().text = "700";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
					{
						house.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
						// The honey shop uses its own marker key, separate from the bee hive's,
						// while sharing the 1370 threshold.
						if (!PlayerPrefs.HasKey("cuahangmat"))
						{
							house.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
							house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
						}
						else
						{
							house.transform.GetChild(4).GetComponent<Text>().text = "1/1";
						}
					}
					else
					{
						house.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						house.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 6";
						house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (j == 6)
				{
					itemHouse.instance.id = j;
					muaNha.instance.id = j;
					house.transform.GetChild(2).GetComponent<Text>().text = "Sugar factory";
					house.transform.GetChild(5).GetComponent<Text>().text = "800";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 1890)
					{
						house.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
						// The marker key "nhamayduong" decides "1/1" versus "0/1" in the same way
						// as the other single-build entries.
						if (!PlayerPrefs.HasKey("nhamayduong"))
						{
							house.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
							house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
						}
						else
						{
							house.transform.GetChild(4).GetComponent<Text>().text = "1/1";
						}
					}
					else
					{
						house.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						house.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 7";
						house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (j == 7)
				{
					itemHouse.instance.id = j;
					muaNha.instance.id = j;
					house.transform.GetChild(2).GetComponent<Text>().text = "Meat grill machine";
					house.transform.GetChild(5).GetComponent<Text>().text = "900";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 3190)
					{
						house.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
						// Once this entry is unlocked, the count comes from "tongmaynuong" and
						// "tongmaynuongmax". Both default to 0 when missing, which gives "0/0".
						house.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongmaynuong") + "/" + PlayerPrefs.GetInt("tongmaynuongmax");
					}
					else
					{
						house.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						house.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 9";
						house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (j == 8)
				{
					itemHouse.instance.id = j;
					muaNha.instance.id = j;
					house.transform.GetChild(2).GetComponent<Text>().text = "Pizza";
					house.transform.GetChild(5).GetComponent<Text>().text = "1000";
					// Below 4020 experience the pizza entry stays dimmed with the level 10 hint.
					// At or above it, the "pizza" key decides the count.
					if (PlayerPrefs.GetInt("kinhnghiem") >= 4020)
					{
						house.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
						if (!PlayerPrefs.HasKey("pizza"))
						{
							house.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
							house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
						}
						else
						{
							house.transform.GetChild(4).GetComponent<Text>().text = "1/1";
						}
					}
					else
					{
						house.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						house.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 10";
						house.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
			}
			// The template is hidden after the English loop as well, so only the nine clones
			// remain visible under the parent.
			item.SetActive(false);
		}
	}
}
