/*
 * Tracks how many of each of 41 stored goods exist, keeping each count both in a public int field
 * and in a PlayerPrefs key with the same name. Awake seeds the capacity key and rearms the
 * full-storage flag, and Start loads every count into its field. Each frame, Update shows the
 * stored count picked by i in one Text, sums all 41 fields, and opens a dialog the first time that
 * sum reaches the capacity. The public tang and giam methods each move one field by a fixed step
 * and store it at once. Fields and keys have to stay equal, because the label reads PlayerPrefs
 * while the total reads the fields.
 */
using UnityEngine;
using UnityEngine.UI;
public class managerNhaNongSan : MonoBehaviour {
    /// <summary>
    /// Assigned in Awake. Because Awake runs before any Start, the reference is set by the time
    /// other objects' Start methods run.
    /// </summary>
    public static managerNhaNongSan instance;
    /// <summary>
    /// This single label is shared by every item. It is overwritten each frame by Update and also
    /// by most tang and giam methods.
    /// </summary>
    public Text text;
    public int lua;
    public int ngo;
    public int dua;
    public int khoai;
    public int mia;
    public int cachua;
    public int tao;
    public int dao;
    public int le;
    public int matong1;
    public int matong2;
    public int banhmi1;
    public int banhmi2;
    public int banhmi3;
    public int banhmi4;
    public int applepie;
    public int cookies;
    public int cupcake;
    public int pancake;
    public int meatsheep;
    public int meatpig;
    public int meatduck;
    public int egg;
    public int grillsheep;
    public int grillpig;
    public int toastduck;
    public int pizza1;
    public int pizza2;
    public int pizza3;
    public int pizza4;
    public int cheese;
    public int milk;
    public int applemilk;
    public int peachmilk;
    public int thungsua;
    /// <summary>
    /// Selects which item's stored count Update shows, from 0 (lua) to 40 (tom), in the same order
    /// as the field list. This class never assigns i, and a value outside 0 to 40 leaves the label
    /// unchanged by Update.
    /// </summary>
    public int i;
    public int ot;
    public int rau;
    public int tuongot;
    public int nam;
    public int hanh;
    public int tom;
    /// <summary>
    /// The sum of all 41 count fields, recomputed every frame in Update. It counts only what this
    /// instance's fields hold, not the values in PlayerPrefs.
    /// </summary>
    public int tong;
    /// <summary>
    /// The storage capacity. It is 500 on a first run, or the saved "tongnongsan" value on later
    /// runs. Update compares against the key directly, so changing the key changes the limit even
    /// if this field is not refreshed.
    /// </summary>
    public int tongmax;
	public void Awake () {
        // The flag is reset to 1 on every Awake, so the full-storage dialog can open again once
        // each time this component is loaded, even if it was shown before.
        PlayerPrefs.SetInt("nongsanday", 1);
        // With no saved capacity the default 500 is written, so every later load reads the same
        // limit back.
        if (!PlayerPrefs.HasKey("tongnongsan"))
        {
            tongmax = 500;
            PlayerPrefs.SetInt("tongnongsan", tongmax);

        }
        else
        {
            tongmax = PlayerPrefs.GetInt("tongnongsan");

        }
        instance = this;
	}
    public void Start()
    {
        
        // The zeroing is replaced by the reads below. PlayerPrefs.GetInt returns 0 for a key that
        // was never set, so an item never stored still starts at 0.
        lua = ngo = dua = khoai = mia = cachua = dao = le  = tao = 0;
        // Start runs after every Awake, so the counts are loaded only after the capacity and flag
        // have been prepared.
        lua= PlayerPrefs.GetInt("lua");
        ngo= PlayerPrefs.GetInt("ngo");
        dua= PlayerPrefs.GetInt("dua");
        khoai= PlayerPrefs.GetInt("khoai");
        mia= PlayerPrefs.GetInt("mia");
        cachua= PlayerPrefs.GetInt("cachua");
        tao= PlayerPrefs.GetInt("tao");
        dao= PlayerPrefs.GetInt("dao");
        le= PlayerPrefs.GetInt("le");
        
        matong1= PlayerPrefs.GetInt("matong1");
        matong2 = PlayerPrefs.GetInt("matong2");

        banhmi1= PlayerPrefs.GetInt("banhmi1");
        banhmi2= PlayerPrefs.GetInt("banhmi2");
        banhmi3= PlayerPrefs.GetInt("banhmi3");
        banhmi4= PlayerPrefs.GetInt("banhmi4");

        applepie= PlayerPrefs.GetInt("applepie");
        cookies= PlayerPrefs.GetInt("cookies");
        cupcake= PlayerPrefs.GetInt("cupcake");
        pancake= PlayerPrefs.GetInt("pancake");

        meatsheep= PlayerPrefs.GetInt("meatsheep");
        meatpig= PlayerPrefs.GetInt("meatpig");
        meatduck= PlayerPrefs.GetInt("meatduck");
        egg= PlayerPrefs.GetInt("egg");

        grillsheep= PlayerPrefs.GetInt("grillsheep");
        grillpig= PlayerPrefs.GetInt("grillpig");
        toastduck= PlayerPrefs.GetInt("toastduck");

        pizza1= PlayerPrefs.GetInt("pizza1");
        pizza2= PlayerPrefs.GetInt("pizza2");
        pizza3= PlayerPrefs.GetInt("pizza3");
        pizza4= PlayerPrefs.GetInt("pizza4");
        cheese= PlayerPrefs.GetInt("cheese");

        milk= PlayerPrefs.GetInt("milk");
        applemilk= PlayerPrefs.GetInt("applemilk");
        peachmilk= PlayerPrefs.GetInt("peachmilk");
        thungsua= PlayerPrefs.GetInt("thungsua");

        ot= PlayerPrefs.GetInt("ot");
        rau= PlayerPrefs.GetInt("rau");
        tuongot= PlayerPrefs.GetInt("tuongot");
        nam= PlayerPrefs.GetInt("nam");
        hanh= PlayerPrefs.GetInt("hanh");
        tom= PlayerPrefs.GetInt("tom");
    }
    void Update()
    {

        // The checks are independent ifs rather than else-ifs, but at most one can match a given
        // i. For example, i = 9 shows the "matong1" key. Because this runs every frame, it
        // replaces whatever a tang or giam method just wrote whenever i points at a different
        // item.
        if (i == 0)
        {
            text.text = PlayerPrefs.GetInt("lua").ToString();
        }
        if (i == 1)
        {
            text.text = PlayerPrefs.GetInt("ngo").ToString();
        }
        if (i == 2)
        {
            text.text = PlayerPrefs.GetInt("dua").ToString();
        }
        if (i == 3)
        {
            text.text = PlayerPrefs.GetInt("khoai").ToString();
        }
        if (i == 4)
        {
            text.text = PlayerPrefs.GetInt("mia").ToString();
        }
        if (i == 5)
        {
            text.text = PlayerPrefs.GetInt("cachua").ToString();
        }
        if (i == 6)
        {
            text.text = PlayerPrefs.GetInt("tao").ToString();
        }
        if (i == 7)
        {
            text.text = PlayerPrefs.GetInt("dao").ToString();
        }
        if (i == 8)
        {
            text.text = PlayerPrefs.GetInt("le").ToString();
        }
        if (i == 9)
        {
            text.text = PlayerPrefs.GetInt("matong1").ToString();
        }
        if (i == 10)
        {
            text.text = PlayerPrefs.GetInt("matong2").ToString();
        }
        if (i == 11)
        {
            text.text = PlayerPrefs.GetInt("banhmi1").ToString();
        }
        if (i == 12)
        {
            text.text = PlayerPrefs.GetInt("banhmi2").ToString();
        }
        if (i == 13)
        {
            text.text = PlayerPrefs.GetInt("banhmi3").ToString();
        }
        if (i == 14)
        {
            text.text = PlayerPrefs.GetInt("banhmi4").ToString();
        }
        if (i == 15)
        {
            text.text = PlayerPrefs.GetInt("applepie").ToString();
        }
        if (i == 16)
        {
            text.text = PlayerPrefs.GetInt("cookies").ToString();
        }
        if (i == 17)
        {
            text.text = PlayerPrefs.GetInt("cupcake").ToString();
        }
        if (i == 18)
        {
            text.text = PlayerPrefs.GetInt("pancake").ToString();
        }
        if (i == 19)
        {
            text.text = PlayerPrefs.GetInt("meatsheep").ToString();
        }
        if (i == 20)
        {
            text.text = PlayerPrefs.GetInt("meatpig").ToString();
        }
        if (i == 21)
        {
            text.text = PlayerPrefs.GetInt("meatduck").ToString();
        }
        if (i == 22)
        {
            text.text = PlayerPrefs.GetInt("egg").ToString();
        }
        if (i == 23)
        {
            text.text = PlayerPrefs.GetInt("grillsheep").ToString();
        }
        if (i == 24)
        {
            text.text = PlayerPrefs.GetInt("grillpig").ToString();
        }
        if(i == 25)
        {
            text.text = PlayerPrefs.GetInt("toastduck").ToString();
        }
        if(i == 26)
        {
            text.text = PlayerPrefs.GetInt("pizza1").ToString();
        }
        if (i == 27)
        {
            text.text = PlayerPrefs.GetInt("pizza2").ToString();
        }
        if (i == 28)
        {
            text.text = PlayerPrefs.GetInt("pizza3").ToString();
        }
        if (i == 29)
        {
            text.text = PlayerPrefs.GetInt("pizza4").ToString();
        }
        if(i ==30)
        {
            text.text = PlayerPrefs.GetInt("cheese").ToString();
        }
        if(i==31)
        {
            text.text = PlayerPrefs.GetInt("milk").ToString();
        }
        if(i ==32)
        {
            text.text = PlayerPrefs.GetInt("applemilk").ToString();
        }
        if(i ==33)
        {
            text.text = PlayerPrefs.GetInt("peachmilk").ToString();
        }
        if(i ==34)
        {
            text.text = PlayerPrefs.GetInt("thungsua").ToString();
        }
        if(i ==35)
        {
            text.text = PlayerPrefs.GetInt("ot").ToString();
        }
        if(i ==36)
        {
            text.text = PlayerPrefs.GetInt("rau").ToString();
        }
        if(i ==37)
        {
            text.text = PlayerPrefs.GetInt("tuongot").ToString();
        }
        if(i ==38)
        {
            text.text = PlayerPrefs.GetInt("nam").ToString();
        }
        if(i==39)
        {
            text.text = PlayerPrefs.GetInt("hanh").ToString();
        }
        if(i ==40)
        {
            text.text = PlayerPrefs.GetInt("tom").ToString();
        }
        // With 41 fields this total covers the same items as indexes 0 to 40. Negative counts
        // lower it, since nothing here clamps them.
        tong = lua + ngo + dua + khoai + mia + cachua +tao +dao +le +matong1 +matong2 +banhmi1 +banhmi2 +banhmi3 +banhmi4 +applepie +cookies +cupcake +pancake +meatsheep +meatpig +meatduck +egg +grillsheep +grillpig +toastduck +pizza1 +pizza2 +pizza3 +pizza4 +cheese +milk +applemilk +peachmilk +thungsua +ot +rau +tuongot +nam +hanh +tom;
        // Both conditions must hold. For example, with capacity 500, lua 200 and ngo 300 give tong
        // 500, and the flag is 1 after Awake, so the dialog opens; setting the flag to 2 then
        // keeps later frames from opening it again.
        if (tong >= PlayerPrefs.GetInt("tongnongsan")&&PlayerPrefs.GetInt("nongsanday")==1)
        {
            // Both objects are shown by setting their scale to 1. GameObject.Find only finds
            // active objects by name, so each must exist and be active in the scene, otherwise the
            // call returns null.
            GameObject.Find("dialogNhaNongSan").transform.localScale = new Vector3(1f, 1f, 1f);
            GameObject.Find("nenden").transform.localScale = new Vector3(1f, 1f, 1f);
            // The flag is stored in PlayerPrefs rather than a field, so other code that reads the
            // key can tell the dialog has already opened.
            PlayerPrefs.SetInt("nongsanday", 2);
        }

        
    }
    /// <summary>
    /// Every tang/giam method has the same three steps: change the field, store it under the key of
    /// the same name, and put the new count in the shared label. For example, with lua at 6, one
    /// call stores and shows 8. Storing right away keeps the key equal to the field that Update
    /// sums.
    /// </summary>
    public void tanglua()
    {
        lua = lua + 2;
        PlayerPrefs.SetInt("lua", lua);
        this.text.text = lua.ToString();
    }
    /// <summary>
    /// There is no lower bound, so from 0 a call gives -2, and that value is stored and counted in
    /// tong.
    /// </summary>
    public void giamlua()
    {
        lua = lua - 2;
        PlayerPrefs.SetInt("lua", lua);
        this.text.text = lua.ToString();
    }
    public void tangngo()
    {
        ngo = ngo + 2;
        PlayerPrefs.SetInt("ngo", ngo);
        this.text.text = ngo.ToString();
    }
    public void giamngo()
    {
        ngo = ngo - 2;
        PlayerPrefs.SetInt("ngo", ngo);
        this.text.text = ngo.ToString();
    }
    public void tangdua()
    {
        dua = dua + 2;
        PlayerPrefs.SetInt("dua", dua);
        this.text.text = dua.ToString();
    }
    public void giamdua()
    {
        dua = dua - 2;
        PlayerPrefs.SetInt("dua", dua);
        this.text.text = dua.ToString();
    }
    public void tangkhoai()
    {
        khoai = khoai + 2;
        PlayerPrefs.SetInt("khoai", khoai);
        this.text.text = khoai.ToString();
    }
    public void giamkhoai()
    {
        khoai = khoai - 2;
        PlayerPrefs.SetInt("khoai", khoai);
        this.text.text = khoai.ToString();
    }
    public void tangmia()
    {
        mia = mia + 2;
        PlayerPrefs.SetInt("mia", mia);
        this.text.text = mia.ToString();
    }
    public void giammia()
    {
        mia = mia - 2;
        PlayerPrefs.SetInt("mia", mia);
        this.text.text = mia.ToString();
    }
    public void tangcachua()
    {
        cachua = cachua + 2;
        PlayerPrefs.SetInt("cachua", cachua);
        this.text.text = cachua.ToString();
    }
    public void giamcachua()
    {
        cachua = cachua - 2;
        PlayerPrefs.SetInt("cachua", cachua);
        this.text.text = cachua.ToString();
    }
    /// <summary>
    /// Fruit counts move by 4 per tang call and by 1 per giam call. For example, tao at 0 becomes 4
    /// after one tangtao, and 3 after one giamtao.
    /// </summary>
    public void tangtao()
    {
        tao= tao + 4;
        PlayerPrefs.SetInt("tao", tao);
        this.text.text = tao.ToString();
    }
    public void giamtao()
    {
        tao = tao - 1;
        PlayerPrefs.SetInt("tao", tao);
        this.text.text = tao.ToString();
    }public void tangdao()
    {
        dao = dao + 4;
        PlayerPrefs.SetInt("dao", dao);
        this.text.text = dao.ToString();
    }
    public void giamdao()
    {
        dao = dao - 1;
        PlayerPrefs.SetInt("dao",dao);
        this.text.text = dao.ToString();
    }
    public void tangle()
    {
        le = le + 4;
        PlayerPrefs.SetInt("le", le);
        this.text.text = le.ToString();
    }
    public void giamle()
    {
        le = le - 1;
        PlayerPrefs.SetInt("le", le);
        this.text.text = le.ToString();
    }
    /// <summary>
    /// From here on, most items move by 1 per call in each direction.
    /// </summary>
    public void tangmatong1()
    {
        matong1 = matong1 + 1;
        PlayerPrefs.SetInt("matong1", matong1);
        this.text.text = matong1.ToString();
    }
    public void giammatong1()
    {
        matong1 = matong1 - 2;
        PlayerPrefs.SetInt("matong1", matong1);
        this.text.text = matong1.ToString();
    }
    public void tangmatong2()
    {
        matong2 = matong2 + 1;
        PlayerPrefs.SetInt("matong2", matong2);
        this.text.text = matong2.ToString();
    }
    public void giammatong2()
    {
        matong2 = matong2 - 1;
        PlayerPrefs.SetInt("matong2", matong2);
        this.text.text = matong2.ToString();
    }
    /// <summary>
    /// The four banhmi increases come first and their decreases follow. Each variant keeps its own
    /// key and field, so changing one leaves the others as they are.
    /// </summary>
    public void tangbanhmi1()
    {
        banhmi1 = banhmi1 + 1;
        PlayerPrefs.SetInt("banhmi1", banhmi1);
        this.text.text = banhmi1.ToString();
    }
    public void tangbanhmi2()
    {
        banhmi2 = banhmi2 + 1;
        PlayerPrefs.SetInt("banhmi2", banhmi2);
        this.text.text = banhmi2.ToString();
    }
    public void tangbanhmi3()
    {
        banhmi3 = banhmi3 + 1;
        PlayerPrefs.SetInt("banhmi3", banhmi3);
        this.text.text = banhmi3.ToString();
    }
    public void tangbanhmi4()
    {
        banhmi4 = banhmi4 + 1;
        PlayerPrefs.SetInt("banhmi4", banhmi4);
        this.text.text = banhmi4.ToString();
    }
    public void giambanhmi1()
    {
        banhmi1 = banhmi1 - 1;
        PlayerPrefs.SetInt("banhmi1", banhmi1);
        this.text.text = banhmi1.ToString();
    }
    public void giambanhmi2()
    {
        banhmi2 = banhmi2 - 1;
        PlayerPrefs.SetInt("banhmi2", banhmi2);
        this.text.text = banhmi2.ToString();
    }
    public void giambanhmi3()
    {
        banhmi3 = banhmi3 - 1;
        PlayerPrefs.SetInt("banhmi3", banhmi3);
        this.text.text = banhmi3.ToString();
    }
    public void giambanhmi4()
    {
        banhmi4 = banhmi4 - 1;
        PlayerPrefs.SetInt("banhmi4", banhmi4);
        this.text.text = banhmi4.ToString();
    }
    /// <summary>
    /// Each pair changes the same field and key in opposite directions, whichever of the two is
    /// declared first.
    /// </summary>
    public void giamapplepie()
    {
        applepie = applepie - 1;
        PlayerPrefs.SetInt("applepie", applepie);
        this.text.text = applepie.ToString();
    }
    public void tangapplepie()
    {
        applepie = applepie + 1;
        PlayerPrefs.SetInt("applepie", applepie);
        this.text.text = applepie.ToString();
    }
    public void giamcookies()
    {
        cookies = cookies - 1;
        PlayerPrefs.SetInt("cookies", cookies);
        this.text.text = cookies.ToString();
    }
    public void tangcookies()
    {
        cookies = cookies + 1;
        PlayerPrefs.SetInt("cookies", cookies);
        this.text.text = cookies.ToString();
    }
    public void giamcupcake()
    {
        cupcake = cupcake - 1;
        PlayerPrefs.SetInt("cupcake", cupcake);
        this.text.text = cupcake.ToString();
    }
    public void tangcupcake()
    {
        cupcake = cupcake + 1;
        PlayerPrefs.SetInt("cupcake", cupcake);
        this.text.text = cupcake.ToString();
    }
    public void giampancake()
    {
        pancake = pancake - 1;
        PlayerPrefs.SetInt("pancake", pancake);
        this.text.text = pancake.ToString();
    }
    public void tangpancake()
    {
        pancake = pancake + 1;
        PlayerPrefs.SetInt("pancake", pancake);
        this.text.text = pancake.ToString();
    }
    public void giammeatsheep()
    {
        meatsheep = meatsheep - 1;
        PlayerPrefs.SetInt("meatsheep", meatsheep);
        this.text.text = meatsheep.ToString();
    }
    public void tangmeatsheep()
    {
        meatsheep = meatsheep + 1;
        PlayerPrefs.SetInt("meatsheep", meatsheep);
        this.text.text = meatsheep.ToString();
    }
    public void giammeatpig()
    {
        meatpig = meatpig - 1;
        PlayerPrefs.SetInt("meatpig", meatpig);
        this.text.text = meatpig.ToString();
    }
    public void tangmeatpig()
    {
        meatpig = meatpig + 1;
        PlayerPrefs.SetInt("meatpig", meatpig);
        this.text.text = meatpig.ToString();
    }
    public void giammeatduck()
    {
        meatduck = meatduck - 1;
        PlayerPrefs.SetInt("meatduck", meatduck);
        this.text.text = meatduck.ToString();
    }
    public void tangmeatduck()
    {
        meatduck = meatduck + 1;
        PlayerPrefs.SetInt("meatduck", meatduck);
        this.text.text = meatduck.ToString();
    }
    public void giamegg()
    {
        egg = egg - 2;
        PlayerPrefs.SetInt("egg", egg);
        this.text.text = egg.ToString();
    }
    public void tangegg()
    {
        egg = egg + 1;
        PlayerPrefs.SetInt("egg", egg);
        this.text.text = egg.ToString();
    }
    public void giamgrillsheep()
    {
        grillsheep = grillsheep - 1;
        PlayerPrefs.SetInt("grillsheep", grillsheep);
        this.text.text = grillsheep.ToString();
    }
    public void tanggrillsheep()
    {
        grillsheep = grillsheep + 1;
        PlayerPrefs.SetInt("grillsheep", grillsheep);
        this.text.text = grillsheep.ToString();
    }
    public void giamgrillpig()
    {
        grillpig = grillpig - 1;
        PlayerPrefs.SetInt("grillpig", grillpig);
        this.text.text = grillpig.ToString();
    }
    public void tanggrillpig()
    {
        grillpig = grillpig + 1;
        PlayerPrefs.SetInt("grillpig", grillpig);
        this.text.text = grillpig.ToString();
    }
    public void giamtoastduck()
    {
        toastduck = toastduck - 1;
        PlayerPrefs.SetInt("toastduck", toastduck);
        this.text.text = toastduck.ToString();
    }
    public void tangtoastduck()
    {
        toastduck = toastduck + 1;
        PlayerPrefs.SetInt("toastduck", toastduck);
        this.text.text = toastduck.ToString();
    }
    /// <summary>
    /// Each numbered pizza variant changes only its own field and key.
    /// </summary>
    public void giampizza1()
    {
        pizza1 = pizza1 - 1;
        PlayerPrefs.SetInt("pizza1", pizza1);
        this.text.text = pizza1.ToString();
    }
    public void tangpizza1()
    {
        pizza1 = pizza1 + 1;
        PlayerPrefs.SetInt("pizza1", pizza1);
        this.text.text = pizza1.ToString();
    }
    public void giampizza2()
    {
        pizza2 = pizza2 - 1;
        PlayerPrefs.SetInt("pizza2", pizza2);
        this.text.text = pizza2.ToString();
    }
    public void giampizza3()
    {
        pizza3 = pizza3 - 1;
        PlayerPrefs.SetInt("pizza3", pizza3);
        this.text.text = pizza3.ToString();
    }
    public void giampizza4()
    {
        pizza4 = pizza4 - 1;
        PlayerPrefs.SetInt("pizza4", pizza4);
        this.text.text = pizza4.ToString();
    }
    public void tangpizza2()
    {
        pizza2 = pizza2 + 1;
        PlayerPrefs.SetInt("pizza2", pizza2);
        this.text.text = pizza2.ToString();
    }
    public void tangpizza3()
    {
        pizza3 = pizza3 + 1;
        PlayerPrefs.SetInt("pizza3", pizza3);
        this.text.text = pizza3.ToString();
    }
    public void tangpizza4()
    {
        pizza4 = pizza4 + 1;
        PlayerPrefs.SetInt("pizza4", pizza4);
        this.text.text = pizza4.ToString();
    }
    /// <summary>
    /// The milk items use steps of 1, like the items before them, and each is stored under its own
    /// key.
    /// </summary>
    public void tangmilk()
    {
        milk= milk+ 1;
        PlayerPrefs.SetInt("milk", milk);
        this.text.text = milk.ToString();
    }
    public void giammilk()
    {
        milk = milk - 1;
        PlayerPrefs.SetInt("milk", milk);
        this.text.text = milk.ToString();
    }
    public void tangapplemilk()
    {
        applemilk = applemilk + 1;
        PlayerPrefs.SetInt("applemilk", applemilk);
        this.text.text = applemilk.ToString();
    }
    public void giamapplemilk()
    {
        applemilk = applemilk - 1;
        PlayerPrefs.SetInt("applemilk", applemilk);
        this.text.text = applemilk.ToString();
    }
    public void giampeachmilk()
    {
        peachmilk = peachmilk- 1;
        PlayerPrefs.SetInt("peachmilk", peachmilk);
        this.text.text = peachmilk.ToString();
    }
    public void tangpeachmilk()
    {
        peachmilk = peachmilk+ 1;
        PlayerPrefs.SetInt("peachmilk", peachmilk);
        this.text.text = peachmilk.ToString();
    }
    public void giamthungsua()
    {
        thungsua = thungsua - 1;
        PlayerPrefs.SetInt("thungsua", thungsua);
        this.text.text = thungsua.ToString();
    }
    public void tangthungsua()
    {
        thungsua = thungsua + 1;
        PlayerPrefs.SetInt("thungsua", thungsua);
        this.text.text = thungsua.ToString();
    }
    
    /// <summary>
    /// Cheese is declared after the milk items, but the display order puts it at index 30, before
    /// milk at 31. The order of the methods does not affect the order of the display.
    /// </summary>
    public void tangcheese()
    {
        cheese = cheese + 1;
        PlayerPrefs.SetInt("cheese", cheese);
        this.text.text = cheese.ToString();
    }
    public void giamcheese()
    {
        cheese = cheese - 1;
        PlayerPrefs.SetInt("cheese", cheese);
        this.text.text = cheese.ToString();
    }
    /// <summary>
    /// From ot to tom, the methods store the new count but do not write it to the label. It appears
    /// only through Update, when i is the item's index (35 to 40), read back from PlayerPrefs on
    /// the next frame.
    /// </summary>
    public void tangot()
    {
        ot= ot+ 1;
        PlayerPrefs.SetInt("ot", ot);
  
    }
    /// <summary>
    /// As with the others, there is no floor here, so repeated calls can store a negative count,
    /// and that count then lowers tong.
    /// </summary>
    public void giamot()
    {
        ot = ot -1;
        PlayerPrefs.SetInt("ot", ot);
    }
    public void tangrau()
    {
        rau = rau + 1;
        PlayerPrefs.SetInt("rau", rau);

    }
    public void giamrau()
    {
        rau = rau - 1;
        PlayerPrefs.SetInt("rau", rau);
    }
    public void tangtuongot()
    {
        tuongot = tuongot + 1;
        PlayerPrefs.SetInt("tuongot", tuongot);

    }
    public void giamtuongot()
    {
        tuongot = tuongot - 1;
        PlayerPrefs.SetInt("tuongot", tuongot);
    }
    /// <summary>
    /// Index 38 in Update shows this key, so the count appears on the next frame only while i is
    /// 38.
    /// </summary>
    public void tangnam()
    {
        nam = nam + 1;
        PlayerPrefs.SetInt("nam", nam);

    }
    public void giamnam()
    {
        nam = nam - 1;
        PlayerPrefs.SetInt("nam", nam);
    }
    public void tanghanh()
    {
        hanh = hanh + 1;
        PlayerPrefs.SetInt("hanh", hanh);

    }
    public void giamhanh()
    {
        hanh = hanh - 1;
        PlayerPrefs.SetInt("hanh", hanh);
    }
    /// <summary>
    /// Tom is index 40, the last item both in the display checks and in the total, so adding an
    /// item after it means extending the fields, Start, the Update checks and the sum together.
    /// </summary>
    public void tangtom()
    {
        tom = tom + 1;
        PlayerPrefs.SetInt("tom", tom);

    }
    /// <summary>
    /// Like every giam method, this stores the value at once. A scene reload that runs Start reads
    /// back the reduced count.
    /// </summary>
    public void giamtom()
    {
        tom = tom - 1;
        PlayerPrefs.SetInt("tom", tom);
    }
}
