/*
 * Turns a running point total saved in PlayerPrefs under "kinhnghiem" into one of forty level
 * bands, redraws a progress slider and its labels for that band, and runs a one-time reward when
 * the total enters a new band. tangexp is the write side: it adds to the in-memory tongexp and
 * saves the sum. Update is the read side: it polls PlayerPrefs every frame and picks the band. The
 * stored "level" key keeps a reward from repeating, because a band's reward runs only while
 * "level" holds the previous band's number, and the reward ends by writing its own number. Rewards
 * raise several PlayerPrefs caps, call into Gold, managerHatGiong and MyAdvertisement, and open
 * the level-up dialog over a backdrop found by name.
 */
using UnityEngine;
using UnityEngine.UI;
public class KinhNghiem : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the KinhNghiem that awoke most recently, so other code can reach tangexp
    /// without holding a reference. If a scene holds two instances, the later Awake wins.
    /// </summary>
    public static KinhNghiem instance;
    /// <summary>
    /// Progress bar. Update moves its range to the current band's bounds and sets its value to the
    /// raw stored total, not to the offset into the band, so the bar fills from minValue to
    /// maxValue within one band.
    /// </summary>
    public Slider slider;
    /// <summary>
    /// Main level label. Awake fills it from the "textexp" key, then Update overwrites it with the
    /// band's level number on any frame where the total falls in a band.
    /// </summary>
    public Text text;

    /// <summary>
    /// Level number shown inside the level-up dialog. Only the reward sequences write it, so
    /// between level-ups it keeps the last level reached.
    /// </summary>
    public Text txtlv;
    /// <summary>
    /// In-memory copy of the stored total, loaded once in Awake and advanced by tangexp. Update
    /// never reads this field and goes to PlayerPrefs instead, so tangexp builds on this value
    /// rather than on whatever the key holds at the time of the call.
    /// </summary>
    public int tongexp;
    /// <summary>
    /// Points gained inside the current band: the total minus the band's start.
    /// </summary>
    public Text txtleft;
    /// <summary>
    /// Width of the current band with a leading slash. For a total of 300 this label and txtleft
    /// read "50" and "/300" side by side.
    /// </summary>
    public Text txtright;
    /// <summary>
    /// Level-up dialog. The reward sequences activate it, and nothing in this class deactivates it.
    /// </summary>
    public GameObject dialogupLV;
    /// <summary>
    /// Dialog image slots. A reward sequence assigns sprites to some of them, and any slot it
    /// leaves alone keeps the sprite it held before, whether set in the inspector or by an earlier
    /// level-up.
    /// </summary>
    public Image img1, img2, img3, img4, img5;

    /// <summary>
    /// Sprites for the dialog slots, picked by the reward sequences of levels 2 and 4 through 10.
    /// Sequences from level 11 on assign none.
    /// </summary>
    public Sprite lua;public Sprite ngo;public Sprite dua;
    public Sprite khoai;public Sprite mia;public Sprite cachua;
    public Sprite lobanhmy;public Sprite nhamaysua;public Sprite nhanuoiong;
    public Sprite cuahangmat;public Sprite nhamayduong;public Sprite maynuongthit;
    public Sprite pizza;public Sprite tao;public Sprite dao;
    public Sprite le;public Sprite bo;public Sprite vit;
    public Sprite heo;public Sprite cuu;

    /// <summary>
    /// Awake runs before any Update, so instance and tongexp are set before the first band check
    /// and before other objects' Start methods run.
    /// </summary>
    void Awake()
    {
        instance = this;
        // On a first launch the label key is absent. It is seeded with "1" and saved, so later
        // launches take the else branch and show the stored string.
        if (PlayerPrefs.HasKey("textexp") == false)
        {
            text.text = "1";
            PlayerPrefs.SetString("textexp", "1");
        }
        else
        {
            text.text = PlayerPrefs.GetString("textexp");
        }
        // GetInt returns 0 for a missing key, so a new save starts tongexp at zero, which falls in
        // band 1.
        tongexp = PlayerPrefs.GetInt("kinhnghiem");
    }


    /// <summary>
    /// Tests the stored total against forty half-open ranges [start, end). The ranges share their
    /// edges, so at most one block matches per frame, and the separate ifs behave like an else-if
    /// chain. Every block redraws the slider and labels. Only the nested check on "level" decides
    /// whether the reward runs. A total below 0, or of 68300 and above, matches no block, so the
    /// display keeps whatever the last matching frame wrote.
    /// </summary>
    void Update()
    {
        // A Slider clamps an assigned value to its current min and max, and the block below sets
        // those only afterwards. On the frame the total crosses into a new band, the bar holds the
        // old range's clamped value until the next frame reassigns it.
        slider.value = PlayerPrefs.GetInt("kinhnghiem");
        //Lv 1
        if (PlayerPrefs.GetInt("kinhnghiem") < 100 && PlayerPrefs.GetInt("kinhnghiem") >= 000)
        {
            // Band 1 covers 0 to 99 and starts at 0, so the offset is the total itself. A fresh
            // save at 0 shows "0" and "/100".
            txtleft.text = PlayerPrefs.GetInt("kinhnghiem").ToString();
            txtright.text = "/100";
            slider.minValue = 0;
            slider.maxValue = 100;
            text.text = "1";
            // Written on every frame while the total stays under 100. This arms the band-2 reward,
            // whose check needs "level" to be exactly 1. It also replaces a missing "level" key,
            // which GetInt would read as 0.
            PlayerPrefs.SetInt("level", 1);
        }
        //Lv 2
        if (PlayerPrefs.GetInt("kinhnghiem") < 250 && PlayerPrefs.GetInt("kinhnghiem") >= 100)
        {
            // Example: a total of 180 gives 180 - 100 = 80 here and "/150" on the right. The
            // slider spans 100 to 250, so the bar stands at 80 of 150.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 100).ToString();
            txtright.text = "/150";
            slider.minValue = 100;
            slider.maxValue = 250;
            text.text = "2";
            // The reward runs once. The sequence ends by writing level 2, so this check fails on
            // later frames while the total stays in band 2. If the unguarded "nenden" lookup below
            // throws, that write is never reached, and the steps before it run again on the next
            // frame.
            if (PlayerPrefs.GetInt("level") == 1)
            {
                // Sets the "tongdatmax" cap to 9. Later rewards rewrite it upward, mostly in steps
                // of 3 at odd levels, up to 70 at level 39.
                PlayerPrefs.SetInt("tongdatmax", 9);
                // The ad call sits in a catch-all, so any exception it throws is swallowed and the
                // rest of the reward still runs.
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                // Level 2 fills three slots. img4 and img5 keep whatever sprites they already had.
                img1.sprite = lobanhmy;
                img2.sprite = ngo;
                img3.sprite = tao;
                // There is no try here. GameObject.Find returns null when no active object named
                // "nenden" exists, and reading transform from null throws, which ends this Update
                // before the dialog opens and before "level" is written. A unit scale makes the
                // backdrop visible if it had been shrunk to zero.
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "2";
                PlayerPrefs.SetInt("level", 2);
                // Gold.instance must already exist when a reward runs. The same 500 is passed at
                // the later level-ups.
                Gold.instance.tangvang(500);
                // Adds 10 to managerHatGiong's ngo counter, then calls CountNgo. Levels 4, 5, 7
                // and 8 use the same add-then-count pairing for dua, khoai, mia and cachua.
                managerHatGiong.instance.ngo += 10;
                managerHatGiong.instance.CountNgo();
                try {
                    // Find can return null when no active "liem(Clone)" exists, and the empty
                    // catch turns the resulting exception into a no-op. Scaling to zero hides the
                    // object without destroying or deactivating it. Only the first match by that
                    // name is affected.
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    // Same guarded hide for "Gio(Clone)". The reward still finishes when the
                    // object is missing.
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 3
        if (PlayerPrefs.GetInt("kinhnghiem") < 550 && PlayerPrefs.GetInt("kinhnghiem") >= 250)
        {
            // Band 3 spans 250 to 549. A total of 400 shows 400 - 250 = 150 against "/300".
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 250).ToString();
            txtright.text = "/300";
            slider.minValue = 250;
            slider.maxValue = 550;
            text.text = "3";
            // Level 3 adds no seeds and assigns no sprites, so the dialog's slots show what level
            // 2 left in them.
            if (PlayerPrefs.GetInt("level") == 2)
            {
                // These are absolute writes, not increments: "tongdatmax" becomes 12 and
                // "tongmayxaymax" becomes 2, so replaying the block gives the same values.
                PlayerPrefs.SetInt("tongdatmax", 12);
                PlayerPrefs.SetInt("tongmayxaymax", 2);
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                // Here the gold call comes before the backdrop lookup, so a missing "nenden" would
                // repeat both the ad attempt and the 500 on the next frame.
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "3";
                PlayerPrefs.SetInt("level", 3);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                }catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                }catch { }
            }
        }
        //Lv 4
        if (PlayerPrefs.GetInt("kinhnghiem") < 920 && PlayerPrefs.GetInt("kinhnghiem") >= 550)
        {
            // Band 4 runs from 550 to 919, 370 wide. A total of 700 shows 150/370.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 550).ToString();
            txtright.text = "/370";
            slider.minValue = 550;
            slider.maxValue = 920;
            text.text = "4";
            // The level-4 reward fills four slots, adds 10 dua and calls CountDua. As at levels 2
            // and 3, "liem(Clone)" is hidden only after the dialog opens.
            if (PlayerPrefs.GetInt("level") == 3)
            {
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                // Gold is granted before the sprites and the backdrop. With the lookup below it
                // unguarded, a failed lookup grants it again on the next frame.
                Gold.instance.tangvang(500);
                img1.sprite = nhamaysua;
                img2.sprite = dua;
                img3.sprite = dao;
                img4.sprite = bo;
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "4";
                PlayerPrefs.SetInt("level", 4);
                managerHatGiong.instance.dua += 10;
                managerHatGiong.instance.CountDua();
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 5
        if (PlayerPrefs.GetInt("kinhnghiem") < 1370 && PlayerPrefs.GetInt("kinhnghiem") >= 920)
        {
            // This cap write sits outside the level check, so "tongdatmax" is rewritten to 15 on
            // every frame the total is in band 5, whether or not the reward has run.
            PlayerPrefs.SetInt("tongdatmax", 15);
            // A total of 1000 gives 1000 - 920 = 80 against "/450".
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 920).ToString();
            txtright.text = "/450";
            slider.minValue = 920;
            slider.maxValue = 1370;
            text.text = "5";
            // Level 5 sets "tongbakemax" to 2 and hides "liem(Clone)" twice, before the ad and
            // again after the dialog. It adds 10 khoai before calling CountKhoai. Only img1
            // changes, so img2 to img4 still show level 4's sprites.
            if (PlayerPrefs.GetInt("level") == 4)
            {
                PlayerPrefs.SetInt("tongbakemax", 2);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                img1.sprite = khoai;
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "5";
                PlayerPrefs.SetInt("level", 5);
                // The counter is raised before CountKhoai runs, so the count call sees the new
                // value.
                managerHatGiong.instance.khoai += 10;
                managerHatGiong.instance.CountKhoai();
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 6
        if (PlayerPrefs.GetInt("kinhnghiem") < 1890 && PlayerPrefs.GetInt("kinhnghiem") >= 1370)
        {
            // Band 6 runs from 1370 to 1889. A total of 1500 shows 130/520.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 1370).ToString();
            txtright.text = "/520";
            slider.minValue = 1370;
            slider.maxValue = 1890;
            text.text = "6";
            // Level 6 is the only reward that assigns img5, so it fills all five slots. img4 gets
            // the same khoai sprite that level 5 put in img1. It sets "nhamaysuamax" to 2 and adds
            // no seeds.
            if (PlayerPrefs.GetInt("level") == 5)
            {
                PlayerPrefs.SetInt("nhamaysuamax", 2);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                img1.sprite = nhanuoiong;
                img2.sprite = cuahangmat;
                img3.sprite = le;
                img4.sprite = khoai;
                img5.sprite = vit;
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "6";
                PlayerPrefs.SetInt("level", 6);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 7
        if (PlayerPrefs.GetInt("kinhnghiem") < 2490 && PlayerPrefs.GetInt("kinhnghiem") >= 1890)
        {
            // Band 7 spans 1890 to 2489, 600 wide. A total of 2000 shows 110/600.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 1890).ToString();
            txtright.text = "/600";
            slider.minValue = 1890;
            slider.maxValue = 2490;
            text.text = "7";
            // Level 7 lifts "tongmayxaymax" to 3 and "tongdatmax" to 18, fills img1 and img2, then
            // adds 10 mia and calls CountMia.
            if (PlayerPrefs.GetInt("level") == 6)
            {
                PlayerPrefs.SetInt("tongmayxaymax", 3);
                PlayerPrefs.SetInt("tongdatmax", 18);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                img1.sprite = nhamayduong;
                img2.sprite = mia;
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "7";
                PlayerPrefs.SetInt("level", 7);
                managerHatGiong.instance.mia += 10;
                managerHatGiong.instance.CountMia();
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 8
        if (PlayerPrefs.GetInt("kinhnghiem") < 3190 && PlayerPrefs.GetInt("kinhnghiem") >= 2490)
        {
            // Band 8 spans 2490 to 3189. A total of 3000 shows 510/700.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 2490).ToString();
            txtright.text = "/700";
            slider.minValue = 2490;
            slider.maxValue = 3190;
            text.text = "8";
            // Level 8 changes no PlayerPrefs caps. It fills img1 and img2 and adds 10 cachua
            // before CountCachua.
            if (PlayerPrefs.GetInt("level") == 7)
            {
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                img1.sprite = cachua;
                img2.sprite = heo;
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "8";
                PlayerPrefs.SetInt("level", 8);
                managerHatGiong.instance.cachua += 10;
                managerHatGiong.instance.CountCachua();
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 9
        if (PlayerPrefs.GetInt("kinhnghiem") < 4020 && PlayerPrefs.GetInt("kinhnghiem") >= 3190)
        {
            // As in band 5, this write sits outside the level check, so "tongdatmax" is held at 21
            // on every frame in band 9.
            PlayerPrefs.SetInt("tongdatmax", 21);
            // 3190 is the band's first value and shows 0/830. The last value, 4019, shows 829/830.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 3190).ToString();
            txtright.text = "/830";
            slider.minValue = 3190;
            slider.maxValue = 4020;
            text.text = "9";
            // Level 9 sets "nhamaysuamax" to 3, up from the 2 written at level 6, and fills img1
            // and img2. It adds no seeds.
            if (PlayerPrefs.GetInt("level") == 8)
            {
                PlayerPrefs.SetInt("nhamaysuamax", 3);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                img1.sprite = maynuongthit;
                img2.sprite = cuu;

                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "9";
                PlayerPrefs.SetInt("level", 9);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 10
        if (PlayerPrefs.GetInt("kinhnghiem") < 5000 && PlayerPrefs.GetInt("kinhnghiem") >= 4020)
        {
            // Band 10 spans 4020 to 4999, 980 wide. A total of 4500 shows 480/980.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 4020).ToString();
            txtright.text = "/980";
            slider.minValue = 4020;
            slider.maxValue = 5000;
            text.text = "10";
            // Level 10 is the last reward that assigns a sprite, and it changes only img1. From
            // level 11 on the dialog shows the slots as they stand after this.
            if (PlayerPrefs.GetInt("level") == 9)
            {
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                img1.sprite = pizza;
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "10";
                PlayerPrefs.SetInt("level", 10);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 11
        if (PlayerPrefs.GetInt("kinhnghiem") < 6000 && PlayerPrefs.GetInt("kinhnghiem") >= 5000)
        {
            // Band 11 is exactly 1000 wide, from 5000 to 5999. Widths then grow by 50 per level up
            // to 1400 at level 19, and by 100 per level from 1500 at level 20 to 3500 at level 40.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 5000).ToString();
            txtright.text = "/1000";
            slider.minValue = 5000;
            slider.maxValue = 6000;
            text.text = "11";
            // Level 11 sets "tongmaynuongmax" to 2, the only write of that key in this class, and
            // lifts "tongdatmax" to 24.
            if (PlayerPrefs.GetInt("level") == 10)
            {
                PlayerPrefs.SetInt("tongmaynuongmax", 2);
                PlayerPrefs.SetInt("tongdatmax", 24);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "11";
                PlayerPrefs.SetInt("level", 11);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 12
        if (PlayerPrefs.GetInt("kinhnghiem") < 7050 && PlayerPrefs.GetInt("kinhnghiem") >= 6000)
        {
            // Band 12 spans 6000 to 7049. A total of 6500 shows 500/1050.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 6000).ToString();
            txtright.text = "/1050";
            slider.minValue = 6000;
            slider.maxValue = 7050;
            text.text = "12";
            // The level-12 reward writes no caps. It is the shared sequence only: guarded hides,
            // ad attempt, 500 gold, backdrop, dialog and level write.
            if (PlayerPrefs.GetInt("level") == 11)
            {
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "12";
                PlayerPrefs.SetInt("level", 12);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 13
        if (PlayerPrefs.GetInt("kinhnghiem") < 8150 && PlayerPrefs.GetInt("kinhnghiem") >= 7050)
        {
            // Band 13 spans 7050 to 8149. A total of 8000 shows 950/1100.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 7050).ToString();
            txtright.text = "/1100";
            slider.minValue = 7050;
            slider.maxValue = 8150;
            text.text = "13";
            if (PlayerPrefs.GetInt("level") == 12)
            {
                // Raises "tongdatmax" from 24 to 27. From here odd levels add 3, ending at 60 for
                // level 35 and 63 for level 37.
                PlayerPrefs.SetInt("tongdatmax", 27);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "13";
                PlayerPrefs.SetInt("level", 13);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 14
        if (PlayerPrefs.GetInt("kinhnghiem") < 9300 && PlayerPrefs.GetInt("kinhnghiem") >= 8150)
        {
            // Band 14 spans 8150 to 9299. A total of 9299 shows 1149/1150, the band's last value.
            // One more point moves the display to band 15.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 8150).ToString();
            txtright.text = "/1150";
            slider.minValue = 8150;
            slider.maxValue = 9300;
            text.text = "14";
            // A save whose "level" is already 14 or higher skips this block, so a total falling
            // back into this band only redraws the display.
            if (PlayerPrefs.GetInt("level") == 13)
            {
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "14";
                PlayerPrefs.SetInt("level", 14);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 15
        if (PlayerPrefs.GetInt("kinhnghiem") < 10500 && PlayerPrefs.GetInt("kinhnghiem") >= 9300)
        {
            // Band 15 spans 9300 to 10499. A total of 10000 shows 700/1200.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 9300).ToString();
            txtright.text = "/1200";
            slider.minValue = 9300;
            slider.maxValue = 10500;
            text.text = "15";
            if (PlayerPrefs.GetInt("level") == 14)
            {
                // "tongdatmax" becomes 30.
                PlayerPrefs.SetInt("tongdatmax", 30);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "15";
                PlayerPrefs.SetInt("level", 15);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 16
        if (PlayerPrefs.GetInt("kinhnghiem") < 11750 && PlayerPrefs.GetInt("kinhnghiem") >= 10500)
        {
            // Band 16 spans 10500 to 11749. A total of 11000 shows 500/1250.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 10500).ToString();
            txtright.text = "/1250";
            slider.minValue = 10500;
            slider.maxValue = 11750;
            text.text = "16";
            // "level" must be exactly 15 here. The value of "level" written by the previous reward
            // is what lets this one fire.
            if (PlayerPrefs.GetInt("level") == 15)
            {
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "16";
                PlayerPrefs.SetInt("level", 16);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 17
        if (PlayerPrefs.GetInt("kinhnghiem") < 13050 && PlayerPrefs.GetInt("kinhnghiem") >= 11750)
        {
            // Band 17 spans 11750 to 13049. A total of 12000 shows 250/1300.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 11750).ToString();
            txtright.text = "/1300";
            slider.minValue = 11750;
            slider.maxValue = 13050;
            text.text = "17";
            if (PlayerPrefs.GetInt("level") == 16)
            {
                // "tongdatmax" becomes 33.
                PlayerPrefs.SetInt("tongdatmax", 33);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "17";
                PlayerPrefs.SetInt("level", 17);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 18
        if (PlayerPrefs.GetInt("kinhnghiem") < 14400 && PlayerPrefs.GetInt("kinhnghiem") >= 13050)
        {
            // Band 18 spans 13050 to 14399. A total of 14000 shows 950/1350.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 13050).ToString();
            txtright.text = "/1350";
            slider.minValue = 13050;
            slider.maxValue = 14400;
            text.text = "18";
            // Level 18 has no cap write. Its dialog label reads "18" and the slots keep level 10's
            // sprites.
            if (PlayerPrefs.GetInt("level") == 17)
            {
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "18";
                PlayerPrefs.SetInt("level", 18);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 19
        if (PlayerPrefs.GetInt("kinhnghiem") < 15800 && PlayerPrefs.GetInt("kinhnghiem") >= 14400)
        {
            // Band 19 spans 14400 to 15799, the last band widened by 50. A total of 15000 shows
            // 600/1400.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 14400).ToString();
            txtright.text = "/1400";
            slider.minValue = 14400;
            slider.maxValue = 15800;
            text.text = "19";
            if (PlayerPrefs.GetInt("level") == 18)
            {
                // "tongdatmax" becomes 36.
                PlayerPrefs.SetInt("tongdatmax", 36);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "19";
                PlayerPrefs.SetInt("level", 19);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 20
        if (PlayerPrefs.GetInt("kinhnghiem") < 17300 && PlayerPrefs.GetInt("kinhnghiem") >= 15800)
        {
            // Band 20 jumps to a width of 1500, from 15800 to 17299. A total of 16000 shows
            // 200/1500.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 15800).ToString();
            txtright.text = "/1500";
            slider.minValue = 15800;
            slider.maxValue = 17300;
            text.text = "20";
            // The reward grants the same 500 gold as at level 2, although the band is fifteen
            // times wider than band 1.
            if (PlayerPrefs.GetInt("level") == 19)
            {
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "20";
                PlayerPrefs.SetInt("level", 20);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 21
        if (PlayerPrefs.GetInt("kinhnghiem") < 18900 && PlayerPrefs.GetInt("kinhnghiem") >= 17300)
        {
            // Band 21 spans 17300 to 18899. A total of 18000 shows 700/1600.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 17300).ToString();
            txtright.text = "/1600";
            slider.minValue = 17300;
            slider.maxValue = 18900;
            text.text = "21";
            if (PlayerPrefs.GetInt("level") == 20)
            {
                // "tongdatmax" becomes 39.
                PlayerPrefs.SetInt("tongdatmax", 39);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "21";
                PlayerPrefs.SetInt("level", 21);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 22
        if (PlayerPrefs.GetInt("kinhnghiem") < 20600 && PlayerPrefs.GetInt("kinhnghiem") >= 18900)
        {
            // Band 22 spans 18900 to 20599. A total of 20000 shows 1100/1700.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 18900).ToString();
            txtright.text = "/1700";
            slider.minValue = 18900;
            slider.maxValue = 20600;
            text.text = "22";
            // No cap write at level 22. The dialog is reopened with txtlv "22".
            if (PlayerPrefs.GetInt("level") == 21)
            {
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "22";
                PlayerPrefs.SetInt("level", 22);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 23
        if (PlayerPrefs.GetInt("kinhnghiem") < 22400 && PlayerPrefs.GetInt("kinhnghiem") >= 20600)
        {
            // Band 23 spans 20600 to 22399. A total of 21000 shows 400/1800.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 20600).ToString();
            txtright.text = "/1800";
            slider.minValue = 20600;
            slider.maxValue = 22400;
            text.text = "23";
            if (PlayerPrefs.GetInt("level") == 22)
            {
                // "tongdatmax" becomes 42.
                PlayerPrefs.SetInt("tongdatmax", 42);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "23";
                PlayerPrefs.SetInt("level", 23);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 24
        if (PlayerPrefs.GetInt("kinhnghiem") < 24300 && PlayerPrefs.GetInt("kinhnghiem") >= 22400)
        {
            // Band 24 spans 22400 to 24299. A total of 24000 shows 1600/1900.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 22400).ToString();
            txtright.text = "/1900";
            slider.minValue = 22400;
            slider.maxValue = 24300;
            text.text = "24";
            // Writing level 24 at the end of this sequence is what lets the band-25 check pass
            // once the total reaches 24300.
            if (PlayerPrefs.GetInt("level") == 23)
            {
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "24";
                PlayerPrefs.SetInt("level", 24);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 25
        if (PlayerPrefs.GetInt("kinhnghiem") < 26300 && PlayerPrefs.GetInt("kinhnghiem") >= 24300)
        {
            // Band 25 spans 24300 to 26299. A total of 25000 shows 700/2000.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 24300).ToString();
            txtright.text = "/2000";
            slider.minValue = 24300;
            slider.maxValue = 26300;
            text.text = "25";
            if (PlayerPrefs.GetInt("level") == 24)
            {
                // "tongdatmax" becomes 45.
                PlayerPrefs.SetInt("tongdatmax", 45);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "25";
                PlayerPrefs.SetInt("level", 25);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 26
        if (PlayerPrefs.GetInt("kinhnghiem") < 28400 && PlayerPrefs.GetInt("kinhnghiem") >= 26300)
        {
            // Band 26 spans 26300 to 28399. A total of 27000 shows 700/2100.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 26300).ToString();
            txtright.text = "/2100";
            slider.minValue = 26300;
            slider.maxValue = 28400;
            text.text = "26";
            // No cap write at level 26.
            if (PlayerPrefs.GetInt("level") == 25)
            {
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "26";
                PlayerPrefs.SetInt("level", 26);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 27
        if (PlayerPrefs.GetInt("kinhnghiem") < 30600 && PlayerPrefs.GetInt("kinhnghiem") >= 28400)
        {
            // Band 27 spans 28400 to 30599. A total of 30000 shows 1600/2200.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 28400).ToString();
            txtright.text = "/2200";
            slider.minValue = 28400;
            slider.maxValue = 30600;
            text.text = "27";
            if (PlayerPrefs.GetInt("level") == 26)
            {
                // "tongdatmax" becomes 48.
                PlayerPrefs.SetInt("tongdatmax", 48);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "27";
                PlayerPrefs.SetInt("level", 27);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 28
        if (PlayerPrefs.GetInt("kinhnghiem") < 32900 && PlayerPrefs.GetInt("kinhnghiem") >= 30600)
        {
            // Band 28 spans 30600 to 32899. A total of 31000 shows 400/2300.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 30600).ToString();
            txtright.text = "/2300";
            slider.minValue = 30600;
            slider.maxValue = 32900;
            text.text = "28";
            // The level-28 reward writes no caps.
            if (PlayerPrefs.GetInt("level") == 27)
            {
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "28";
                PlayerPrefs.SetInt("level", 28);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 29
        if (PlayerPrefs.GetInt("kinhnghiem") < 35300 && PlayerPrefs.GetInt("kinhnghiem") >= 32900)
        {
            // Band 29 spans 32900 to 35299. A total of 35000 shows 2100/2400.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 32900).ToString();
            txtright.text = "/2400";
            slider.minValue = 32900;
            slider.maxValue = 35300;
            text.text = "29";
            if (PlayerPrefs.GetInt("level") == 28)
            {
                // "tongdatmax" becomes 51.
                PlayerPrefs.SetInt("tongdatmax", 51);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "29";
                PlayerPrefs.SetInt("level", 29);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 30
        if (PlayerPrefs.GetInt("kinhnghiem") < 37800 && PlayerPrefs.GetInt("kinhnghiem") >= 35300)
        {
            // Band 30 spans 35300 to 37799. A total of 36000 shows 700/2500.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 35300).ToString();
            txtright.text = "/2500";
            slider.minValue = 35300;
            slider.maxValue = 37800;
            text.text = "30";
            // No cap write at level 30.
            if (PlayerPrefs.GetInt("level") == 29)
            {
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "30";
                PlayerPrefs.SetInt("level", 30);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 31
        if (PlayerPrefs.GetInt("kinhnghiem") < 40400 && PlayerPrefs.GetInt("kinhnghiem") >= 37800)
        {
            // Band 31 spans 37800 to 40399. A total of 40000 shows 2200/2600.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 37800).ToString();
            txtright.text = "/2600";
            slider.minValue = 37800;
            slider.maxValue = 40400;
            text.text = "31";
            if (PlayerPrefs.GetInt("level") == 30)
            {
                // "tongdatmax" becomes 54.
                PlayerPrefs.SetInt("tongdatmax", 54);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "31";
                PlayerPrefs.SetInt("level", 31);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 32
        if (PlayerPrefs.GetInt("kinhnghiem") < 43100 && PlayerPrefs.GetInt("kinhnghiem") >= 40400)
        {
            // Band 32 spans 40400 to 43099. A total of 42000 shows 1600/2700.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 40400).ToString();
            txtright.text = "/2700";
            slider.minValue = 40400;
            slider.maxValue = 43100;
            text.text = "32";
            // Level 32 writes no caps.
            if (PlayerPrefs.GetInt("level") == 31)
            {
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "32";
                PlayerPrefs.SetInt("level", 32);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 33
        if (PlayerPrefs.GetInt("kinhnghiem") < 45900 && PlayerPrefs.GetInt("kinhnghiem") >= 43100)
        {
            // Band 33 spans 43100 to 45899. A total of 45000 shows 1900/2800.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 43100).ToString();
            txtright.text = "/2800";
            slider.minValue = 43100;
            slider.maxValue = 45900;
            text.text = "33";
            if (PlayerPrefs.GetInt("level") == 32)
            {
                // "tongdatmax" becomes 57.
                PlayerPrefs.SetInt("tongdatmax", 57);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "33";
                PlayerPrefs.SetInt("level", 33);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 34
        if (PlayerPrefs.GetInt("kinhnghiem") < 48800 && PlayerPrefs.GetInt("kinhnghiem") >= 45900)
        {
            // Band 34 spans 45900 to 48799. A total of 48000 shows 2100/2900.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 45900).ToString();
            txtright.text = "/2900";
            slider.minValue = 45900;
            slider.maxValue = 48800;
            text.text = "34";
            // No cap write at level 34.
            if (PlayerPrefs.GetInt("level") == 33)
            {
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "34";
                PlayerPrefs.SetInt("level", 34);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 35
        if (PlayerPrefs.GetInt("kinhnghiem") < 51800 && PlayerPrefs.GetInt("kinhnghiem") >= 48800)
        {
            // Band 35 spans 48800 to 51799. A total of 50000 shows 1200/3000.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 48800).ToString();
            txtright.text = "/3000";
            slider.minValue = 48800;
            slider.maxValue = 51800;
            text.text = "35";
            if (PlayerPrefs.GetInt("level") == 34)
            {
                // "tongdatmax" becomes 60.
                PlayerPrefs.SetInt("tongdatmax", 60);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "35";
                PlayerPrefs.SetInt("level", 35);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 36
        if (PlayerPrefs.GetInt("kinhnghiem") < 54900 && PlayerPrefs.GetInt("kinhnghiem") >= 51800)
        {
            // Band 36 spans 51800 to 54899. A total of 54000 shows 2200/3100.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 51800).ToString();
            txtright.text = "/3100";
            slider.minValue = 51800;
            slider.maxValue = 54900;
            text.text = "36";
            // Level 36 writes no caps.
            if (PlayerPrefs.GetInt("level") == 35)
            {
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "36";
                PlayerPrefs.SetInt("level", 36);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 37
        if (PlayerPrefs.GetInt("kinhnghiem") < 58100 && PlayerPrefs.GetInt("kinhnghiem") >= 54900)
        {
            // Band 37 spans 54900 to 58099. A total of 58000 shows 3100/3200.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 54900).ToString();
            txtright.text = "/3200";
            slider.minValue = 54900;
            slider.maxValue = 58100;
            text.text = "37";
            if (PlayerPrefs.GetInt("level") == 36)
            {
                // "tongdatmax" becomes 63.
                PlayerPrefs.SetInt("tongdatmax", 63);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "37";
                PlayerPrefs.SetInt("level", 37);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 38
        if (PlayerPrefs.GetInt("kinhnghiem") < 61400 && PlayerPrefs.GetInt("kinhnghiem") >= 58100)
        {
            // Band 38 spans 58100 to 61399. A total of 60000 shows 1900/3300.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 58100).ToString();
            txtright.text = "/3300";
            slider.minValue = 58100;
            slider.maxValue = 61400;
            text.text = "38";
            // No cap write at level 38.
            if (PlayerPrefs.GetInt("level") == 37)
            {
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "38";
                PlayerPrefs.SetInt("level", 38);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 39
        if (PlayerPrefs.GetInt("kinhnghiem") < 64800 && PlayerPrefs.GetInt("kinhnghiem") >= 61400)
        {
            // Band 39 spans 61400 to 64799. A total of 64000 shows 2600/3400.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 61400).ToString();
            txtright.text = "/3400";
            slider.minValue = 61400;
            slider.maxValue = 64800;
            text.text = "39";
            if (PlayerPrefs.GetInt("level") == 38)
            {
                // "tongdatmax" becomes 70 here, a step of 7 over level 37's 63 rather than the
                // step of 3 used before.
                PlayerPrefs.SetInt("tongdatmax", 70);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "39";
                PlayerPrefs.SetInt("level", 39);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
        //Lv 40
        if (PlayerPrefs.GetInt("kinhnghiem") < 68300 && PlayerPrefs.GetInt("kinhnghiem") >= 64800)
        {
            // Band 40 spans 64800 to 68299 and is the last range tested. A total of 68000 shows
            // 3200/3500. From 68300 upward no block matches, and the labels and slider stay as the
            // last frame in this band left them.
            txtleft.text = (PlayerPrefs.GetInt("kinhnghiem") - 64800).ToString();
            txtright.text = "/3500";
            slider.minValue = 64800;
            slider.maxValue = 68300;
            text.text = "40";
            // The final reward writes level 40. No later check reads that value, so no further
            // reward can fire.
            if (PlayerPrefs.GetInt("level") == 39)
            {
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try
                {
                    MyAdvertisement.ShowFullNormal();
                }
                catch { }
                Gold.instance.tangvang(500);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                dialogupLV.SetActive(true);
                txtlv.text = "40";
                PlayerPrefs.SetInt("level", 40);
                try {
                    GameObject.Find("liem(Clone)").transform.localScale = Vector3.zero;
                } catch { }
                try {
                    GameObject.Find("Gio(Clone)").transform.localScale = Vector3.zero;
                } catch { }
            }
        }
    }

    /// <summary>
    /// Adds exp to the in-memory total and saves it. Nothing here changes the level or the display,
    /// which Update derives from the key on its next frame. An exp of zero rewrites the same value.
    /// A negative exp lowers the total, which can drop the display into an earlier band. Int
    /// addition past int.MaxValue wraps silently under the default unchecked arithmetic.
    /// </summary>
    public void tangexp(int exp)
    {
        tongexp += exp;
        // PlayerPrefs.SetInt stores the value at once for reads in this session, but it reaches
        // disk only on PlayerPrefs.Save or a normal application quit.
        PlayerPrefs.SetInt("kinhnghiem", tongexp);
    }
}
