using UnityEngine;
using UnityEngine.UI;
public class ShopHouse : MonoBehaviour
{
	[SerializeField]
	public GameObject item;
	[SerializeField]
	public GameObject itemcoppy;

	// Use this for initialization
	private void Start()
	{
		if (Application.systemLanguage == SystemLanguage.Vietnamese)
		{
			for (int i = 0; i < 9; i++)
			{
				GameObject gameObject = Object.Instantiate(item);
				gameObject.SetActive(true);
				gameObject.transform.SetParent(item.transform.parent, false);
				gameObject.transform.GetChild(1).GetComponent<Image>().sprite = mangIconShop.instance.img[i];
				if (i == 0)
				{
					itemHouse.instance.id = i;
					muaNha.instance.id = i;
					gameObject.transform.GetChild(2).GetComponent<Text>().text = "Ô đất";
					gameObject.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
					gameObject.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongdat") + "/" + PlayerPrefs.GetInt("tongdatmax");
					gameObject.transform.GetChild(5).GetComponent<Text>().text = "0";
				}
				if (i == 1)
				{
					gameObject.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
					itemHouse.instance.id = i;
					muaNha.instance.id = i;
					gameObject.transform.GetChild(2).GetComponent<Text>().text = "Máy Xay";
					gameObject.transform.GetChild(5).GetComponent<Text>().text = "300";
					gameObject.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongmayxay") + "/" + PlayerPrefs.GetInt("tongmayxaymax");
				}
				if (i == 2)
				{
					itemHouse.instance.id = i;
					muaNha.instance.id = i;
					gameObject.transform.GetChild(2).GetComponent<Text>().text = "Lò bánh mỳ";
					gameObject.transform.GetChild(5).GetComponent<Text>().text = "400";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 100)
					{
						gameObject.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
						gameObject.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongbake") + "/" + PlayerPrefs.GetInt("tongbakemax");
					}
					else
					{
						gameObject.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						gameObject.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 2";
						gameObject.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (i == 3)
				{
					itemHouse.instance.id = i;
					muaNha.instance.id = i;
					gameObject.transform.GetChild(2).GetComponent<Text>().text = "Nhà máy sữa";
					gameObject.transform.GetChild(5).GetComponent<Text>().text = "500";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
					{
						gameObject.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
						gameObject.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("nhamaysua") + "/" + PlayerPrefs.GetInt("nhamaysuamax");
					}
					else
					{
						gameObject.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						gameObject.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 4";
						gameObject.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (i == 4)
				{
					itemHouse.instance.id = i;
					muaNha.instance.id = i;
					gameObject.transform.GetChild(2).GetComponent<Text>().text = "Nhà nuôi ong";
					gameObject.transform.GetChild(5).GetComponent<Text>().text = "600";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
					{
						gameObject.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
						if (!PlayerPrefs.HasKey("nhanuoiong"))
						{
							gameObject.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
							gameObject.transform.GetChild(4).GetComponent<Text>().text = "0/1";
						}
						else
						{
							gameObject.transform.GetChild(4).GetComponent<Text>().text = "1/1";
						}
					}
					else
					{
						gameObject.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						gameObject.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 6";
						gameObject.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (i == 5)
				{
					itemHouse.instance.id = i;
					muaNha.instance.id = i;
					gameObject.transform.GetChild(2).GetComponent<Text>().text = "Cửa hàng mật";
					gameObject.transform.GetChild(5).GetComponent<Text>().text = "700";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
					{
						gameObject.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
						if (!PlayerPrefs.HasKey("cuahangmat"))
						{
							gameObject.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
							gameObject.transform.GetChild(4).GetComponent<Text>().text = "0/1";
						}
						else
						{
							gameObject.transform.GetChild(4).GetComponent<Text>().text = "1/1";
						}
					}
					else
					{
						gameObject.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						gameObject.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 6";
						gameObject.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (i == 6)
				{
					itemHouse.instance.id = i;
					muaNha.instance.id = i;
					gameObject.transform.GetChild(2).GetComponent<Text>().text = "Nhà máy đường";
					gameObject.transform.GetChild(5).GetComponent<Text>().text = "800";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 1890)
					{
						gameObject.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
						if (!PlayerPrefs.HasKey("nhamayduong"))
						{
							gameObject.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
							gameObject.transform.GetChild(4).GetComponent<Text>().text = "0/1";
						}
						else
						{
							gameObject.transform.GetChild(4).GetComponent<Text>().text = "1/1";
						}
					}
					else
					{
						gameObject.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						gameObject.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 7";
						gameObject.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (i == 7)
				{
					itemHouse.instance.id = i;
					muaNha.instance.id = i;
					gameObject.transform.GetChild(2).GetComponent<Text>().text = "Máy nướng thịt";
					gameObject.transform.GetChild(5).GetComponent<Text>().text = "900";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 3190)
					{
						gameObject.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
						gameObject.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongmaynuong") + "/" + PlayerPrefs.GetInt("tongmaynuongmax");
					}
					else
					{
						gameObject.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						gameObject.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 9";
						gameObject.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (i == 8)
				{
					itemHouse.instance.id = i;
					muaNha.instance.id = i;
					gameObject.transform.GetChild(2).GetComponent<Text>().text = "Pizza";
					gameObject.transform.GetChild(5).GetComponent<Text>().text = "1000";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 4020)
					{
						gameObject.transform.GetChild(3).GetComponent<Text>().text = "Đã mở khóa";
						if (!PlayerPrefs.HasKey("pizza"))
						{
							gameObject.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
							gameObject.transform.GetChild(4).GetComponent<Text>().text = "0/1";
						}
						else
						{
							gameObject.transform.GetChild(4).GetComponent<Text>().text = "1/1";
						}
					}
					else
					{
						gameObject.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						gameObject.transform.GetChild(3).GetComponent<Text>().text = "Mở khóa ở cấp độ 10";
						gameObject.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
			}
			item.SetActive(false);
		}
		else
		{
			for (int j = 0; j < 9; j++)
			{
				GameObject gameObject2 = Object.Instantiate(item);
				gameObject2.SetActive(true);
				gameObject2.transform.SetParent(item.transform.parent, false);
				gameObject2.transform.GetChild(1).GetComponent<Image>().sprite = mangIconShop.instance.img[j];
				if (j == 0)
				{
					gameObject2.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
					itemHouse.instance.id = j;
					muaNha.instance.id = j;
					gameObject2.transform.GetChild(2).GetComponent<Text>().text = "Land";
					gameObject2.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongdat") + "/" + PlayerPrefs.GetInt("tongdatmax");
					gameObject2.transform.GetChild(5).GetComponent<Text>().text = "0";
				}
				if (j == 1)
				{
					gameObject2.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
					itemHouse.instance.id = j;
					muaNha.instance.id = j;
					gameObject2.transform.GetChild(2).GetComponent<Text>().text = "Grind machine";
					gameObject2.transform.GetChild(5).GetComponent<Text>().text = "300";
					gameObject2.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongmayxay") + "/" + PlayerPrefs.GetInt("tongmayxaymax");
				}
				if (j == 2)
				{
					itemHouse.instance.id = j;
					muaNha.instance.id = j;
					gameObject2.transform.GetChild(2).GetComponent<Text>().text = "Bakery";
					gameObject2.transform.GetChild(5).GetComponent<Text>().text = "400";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 100)
					{
						gameObject2.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
						gameObject2.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongbake") + "/" + PlayerPrefs.GetInt("tongbakemax");
					}
					else
					{
						gameObject2.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						gameObject2.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 2";
						gameObject2.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (j == 3)
				{
					itemHouse.instance.id = j;
					muaNha.instance.id = j;
					gameObject2.transform.GetChild(2).GetComponent<Text>().text = "Milk factory";
					gameObject2.transform.GetChild(5).GetComponent<Text>().text = "500";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
					{
						gameObject2.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
						gameObject2.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("nhamaysua") + "/" + PlayerPrefs.GetInt("nhamaysuamax");
					}
					else
					{
						gameObject2.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						gameObject2.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 4";
						gameObject2.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (j == 4)
				{
					itemHouse.instance.id = j;
					muaNha.instance.id = j;
					gameObject2.transform.GetChild(2).GetComponent<Text>().text = "Bee hive";
					gameObject2.transform.GetChild(5).GetComponent<Text>().text = "600";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
					{
						gameObject2.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
						if (!PlayerPrefs.HasKey("nhanuoiong"))
						{
							gameObject2.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
							gameObject2.transform.GetChild(4).GetComponent<Text>().text = "0/1";
						}
						else
						{
							gameObject2.transform.GetChild(4).GetComponent<Text>().text = "1/1";
						}
					}
					else
					{
						gameObject2.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						gameObject2.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 6";
						gameObject2.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (j == 5)
				{
					itemHouse.instance.id = j;
					muaNha.instance.id = j;
					gameObject2.transform.GetChild(2).GetComponent<Text>().text = "Honey shop";
					gameObject2.transform.GetChild(5).GetComponent<Text>().text = "700";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 1370)
					{
						gameObject2.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
						if (!PlayerPrefs.HasKey("cuahangmat"))
						{
							gameObject2.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
							gameObject2.transform.GetChild(4).GetComponent<Text>().text = "0/1";
						}
						else
						{
							gameObject2.transform.GetChild(4).GetComponent<Text>().text = "1/1";
						}
					}
					else
					{
						gameObject2.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						gameObject2.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 6";
						gameObject2.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (j == 6)
				{
					itemHouse.instance.id = j;
					muaNha.instance.id = j;
					gameObject2.transform.GetChild(2).GetComponent<Text>().text = "Sugar factory";
					gameObject2.transform.GetChild(5).GetComponent<Text>().text = "800";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 1890)
					{
						gameObject2.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
						if (!PlayerPrefs.HasKey("nhamayduong"))
						{
							gameObject2.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
							gameObject2.transform.GetChild(4).GetComponent<Text>().text = "0/1";
						}
						else
						{
							gameObject2.transform.GetChild(4).GetComponent<Text>().text = "1/1";
						}
					}
					else
					{
						gameObject2.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						gameObject2.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 7";
						gameObject2.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (j == 7)
				{
					itemHouse.instance.id = j;
					muaNha.instance.id = j;
					gameObject2.transform.GetChild(2).GetComponent<Text>().text = "Meat grill machine";
					gameObject2.transform.GetChild(5).GetComponent<Text>().text = "900";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 3190)
					{
						gameObject2.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
						gameObject2.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("tongmaynuong") + "/" + PlayerPrefs.GetInt("tongmaynuongmax");
					}
					else
					{
						gameObject2.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						gameObject2.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 9";
						gameObject2.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
				if (j == 8)
				{
					itemHouse.instance.id = j;
					muaNha.instance.id = j;
					gameObject2.transform.GetChild(2).GetComponent<Text>().text = "Pizza";
					gameObject2.transform.GetChild(5).GetComponent<Text>().text = "1000";
					if (PlayerPrefs.GetInt("kinhnghiem") >= 4020)
					{
						gameObject2.transform.GetChild(3).GetComponent<Text>().text = "Unlocked";
						if (!PlayerPrefs.HasKey("pizza"))
						{
							gameObject2.transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
							gameObject2.transform.GetChild(4).GetComponent<Text>().text = "0/1";
						}
						else
						{
							gameObject2.transform.GetChild(4).GetComponent<Text>().text = "1/1";
						}
					}
					else
					{
						gameObject2.transform.GetChild(1).GetComponent<Image>().color = new Color32(80, 80, 80, 255);
						gameObject2.transform.GetChild(3).GetComponent<Text>().text = "Opened at level 10";
						gameObject2.transform.GetChild(4).GetComponent<Text>().text = "0/1";
					}
				}
			}
			item.SetActive(false);
		}
	}
}
