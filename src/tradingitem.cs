/*
 * Lets a player pick one of eight baked goods and then spends two of it in a trade. Every frame,
 * each tile's Update compares its stock counter on managerNhaNongSan.instance with one, sets check
 * and toggles child 0. OnPointerDown only works when check holds and timeTrade.instance.timelive
 * is below 1. It writes the tile id into PlayerPrefs under setid and shows the good's sprite in
 * item1. trade then calls btntrade, decrements the saved good twice, hides item1 and resets setid
 * to 100, so a selection must come before each trade.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class tradingitem : MonoBehaviour, IPointerDownHandler {
    /// <summary>
    /// Overwritten by every Awake, so with several tiles in the scene it points at whichever one
    /// woke last.
    /// </summary>
    public static tradingitem instance;
    /// <summary>
    /// Shared slot for the chosen good: pressing a tile paints it and makes it opaque, and trade
    /// makes it transparent again.
    /// </summary>
    public Image item1;
    public Image item2;
    public Sprite bread;
    public Sprite longbread;
    public Sprite roundbread;
    public Sprite squarebread;
    public Sprite applepie;
    public Sprite cookies;
    public Sprite cupcake;
    public Sprite pancake;
    /// <summary>
    /// Picks which stock counter and sprite this tile uses; 0 to 7 are handled here, and 1000 turns
    /// off the per-frame stock check.
    /// </summary>
    public int id;
    public int index;
    /// <summary>
    /// True while this tile's stock is above one; it gates OnPointerDown and is cleared by trade.
    /// </summary>
    public bool check;
    public GameObject hien;
    // Use this for initialization
    void Awake() {
        instance = this;
    }

    // Update is called once per frame
    void Update() {
        // Runs every frame, so the tile follows stock changes at once; an id outside 0 to 7 that
        // is not 1000 leaves check as it was.
        if (id != 1000) {
            index = 10;
            if (id == 0) {
                // Needs more than one item because a trade removes two: banhmi1 = 2 enables the
                // tile and hides child 0, while banhmi1 = 1 disables it and shows child 0.
                if (managerNhaNongSan.instance.banhmi1 > 1) {
                    transform.GetChild(0).gameObject.SetActive(false);
                    check = true;
                } else {
                    check = false;
                    transform.GetChild(0).gameObject.SetActive(true);
                }
            }
            if (id == 1) {
                if (managerNhaNongSan.instance.banhmi2 > 1) {
                    check = true;
                    transform.GetChild(0).gameObject.SetActive(false);
                } else {
                    check = false;
                    transform.GetChild(0).gameObject.SetActive(true);
                }
            }
            if (id == 2) {
                if (managerNhaNongSan.instance.banhmi3 > 1) {
                    check = true;
                    transform.GetChild(0).gameObject.SetActive(false);
                } else {
                    check = false;
                    transform.GetChild(0).gameObject.SetActive(true);
                }
            }
            if (id == 3) {
                if (managerNhaNongSan.instance.banhmi4 > 1) {
                    check = true;
                    transform.GetChild(0).gameObject.SetActive(false);
                } else {
                    check = false;
                    transform.GetChild(0).gameObject.SetActive(true);
                }
            }
            if (id == 4) {
                if (managerNhaNongSan.instance.applepie > 1) {
                    check = true;
                    transform.GetChild(0).gameObject.SetActive(false);
                } else {
                    check = false;
                    transform.GetChild(0).gameObject.SetActive(true);
                }
            }
            if (id == 5) {
                if (managerNhaNongSan.instance.cookies > 1) {
                    check = true;
                    transform.GetChild(0).gameObject.SetActive(false);
                } else {
                    check = false;
                    transform.GetChild(0).gameObject.SetActive(true);
                }
            }
            if (id == 6) {
                if (managerNhaNongSan.instance.cupcake > 1) {
                    check = true;
                    transform.GetChild(0).gameObject.SetActive(false);
                } else {
                    check = false;
                    transform.GetChild(0).gameObject.SetActive(true);
                }
            }
            if (id == 7) {
                if (managerNhaNongSan.instance.pancake > 1) {
                    check = true;
                    transform.GetChild(0).gameObject.SetActive(false);
                } else {
                    check = false;
                    transform.GetChild(0).gameObject.SetActive(true);
                }
            }
        }
    }

    public void OnPointerDown(PointerEventData eventData) {
        // A press does nothing unless the tile has enough stock and the trade timer value is below
        // 1.
        if (check == true && timeTrade.instance.timelive < 1) {
            if (id == 0) {
                // The choice goes to PlayerPrefs because trade reads setid, not this tile's id, so
                // the press and the trade can come from different calls.
                PlayerPrefs.SetInt("setid", 0);
                item1.GetComponent<Image>().sprite = bread;
            }
            if (id == 1) {
                PlayerPrefs.SetInt("setid", 1);
                item1.GetComponent<Image>().sprite = longbread;
            }
            if (id == 2) {
                PlayerPrefs.SetInt("setid", 2);
                item1.GetComponent<Image>().sprite = roundbread;
            }
            if (id == 3) {
                PlayerPrefs.SetInt("setid", 3);
                item1.GetComponent<Image>().sprite = squarebread;
            }
            if (id == 4) {
                PlayerPrefs.SetInt("setid", 4);
                item1.GetComponent<Image>().sprite = applepie;
            }
            if (id == 5) {
                PlayerPrefs.SetInt("setid", 5);
                item1.GetComponent<Image>().sprite = cookies;
            }
            if (id == 6) {
                PlayerPrefs.SetInt("setid", 6);
                item1.GetComponent<Image>().sprite = cupcake;
            }
            if (id == 7) {
                PlayerPrefs.SetInt("setid", 7);
                item1.GetComponent<Image>().sprite = pancake;
            }
            // Alpha 255 makes the slot visible; trade later sets alpha 0 to hide it.
            item1.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
    }
    /// <summary>
    /// btntrade runs first on every call, whatever is selected; the saved setid then picks which
    /// counter is decremented twice.
    /// </summary>
    public void trade() {
        timeTrade.instance.btntrade();
        // Values 8 to 14 are also accepted here, although OnPointerDown only writes 0 to 7.
        if (PlayerPrefs.GetInt("setid") == 0) {
            // Two calls per trade match the more-than-one stock test in Update.
            managerNhaNongSan.instance.giambanhmi1();
            managerNhaNongSan.instance.giambanhmi1();
            item1.GetComponent<Image>().color = new Color32(255, 255, 255, 0);

        }
        if (PlayerPrefs.GetInt("setid") == 1) {
            managerNhaNongSan.instance.giambanhmi2();
            managerNhaNongSan.instance.giambanhmi2();
            item1.GetComponent<Image>().color = new Color32(255, 255, 255, 0);

        }
        if (PlayerPrefs.GetInt("setid") == 2) {
            managerNhaNongSan.instance.giambanhmi3();
            managerNhaNongSan.instance.giambanhmi3();
            item1.GetComponent<Image>().color = new Color32(255, 255, 255, 0);

        }
        if (PlayerPrefs.GetInt("setid") == 3) {
            managerNhaNongSan.instance.giambanhmi4();
            managerNhaNongSan.instance.giambanhmi4();
            item1.GetComponent<Image>().color = new Color32(255, 255, 255, 0);

        }
        if (PlayerPrefs.GetInt("setid") == 4) {
            managerNhaNongSan.instance.giamapplepie();
            managerNhaNongSan.instance.giamapplepie();
            item1.GetComponent<Image>().color = new Color32(255, 255, 255, 0);

        }
        if (PlayerPrefs.GetInt("setid") == 5) {
            managerNhaNongSan.instance.giamcookies();
            managerNhaNongSan.instance.giamcookies();
            item1.GetComponent<Image>().color = new Color32(255, 255, 255, 0);

        }
        if (PlayerPrefs.GetInt("setid") == 6) {
            managerNhaNongSan.instance.giamcupcake();
            managerNhaNongSan.instance.giamcupcake();
            item1.GetComponent<Image>().color = new Color32(255, 255, 255, 0);

        }
        if (PlayerPrefs.GetInt("setid") == 7) {
            managerNhaNongSan.instance.giampancake();
            managerNhaNongSan.instance.giampancake();
            item1.GetComponent<Image>().color = new Color32(255, 255, 255, 0);

        }
        if (PlayerPrefs.GetInt("setid") == 8) {
            managerNhaNongSan.instance.giamgrillpig();
            managerNhaNongSan.instance.giamgrillpig();
            item1.GetComponent<Image>().color = new Color32(255, 255, 255, 0);

        }
        if (PlayerPrefs.GetInt("setid") == 9) {
            managerNhaNongSan.instance.giamtoastduck();
            managerNhaNongSan.instance.giamtoastduck();
            item1.GetComponent<Image>().color = new Color32(255, 255, 255, 0);

        }

        if (PlayerPrefs.GetInt("setid") == 10) {
            managerNhaNongSan.instance.giamgrillsheep();
            managerNhaNongSan.instance.giamgrillsheep();
            item1.GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        if (PlayerPrefs.GetInt("setid") == 11) {
            managerNhaNongSan.instance.giammilk();
            managerNhaNongSan.instance.giammilk();
            item1.GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        if (PlayerPrefs.GetInt("setid") == 12) {
            managerNhaNongSan.instance.giamapplemilk();
            managerNhaNongSan.instance.giamapplemilk();
            item1.GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        if (PlayerPrefs.GetInt("setid") == 13) {
            managerNhaNongSan.instance.giampeachmilk();
            managerNhaNongSan.instance.giampeachmilk();
            item1.GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        if (PlayerPrefs.GetInt("setid") == 14) {
            managerNhaNongSan.instance.giamcheese();
            managerNhaNongSan.instance.giamcheese();
            item1.GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        // 100 matches no branch, so a second trade without a new selection only calls btntrade and
        // changes no stock.
        PlayerPrefs.SetInt("setid", 100);
        // Clearing check blocks new selections until the next Update recomputes it from stock.
        check = false;
    }

}
