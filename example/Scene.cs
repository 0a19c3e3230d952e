/*
 * The scene that Unity would load, built in code with blank placeholder sprites: the game's own
 * objects with their scripts, fields and children as the scripts look them up (by field, by name
 * and by child index). It holds no game logic of its own.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scene
{
    /// <summary>A fresh farm: every object is made and woken, Start follows on the first step.</summary>
    public static void Build()
    {
        Host.Reset();
        // The order of the builders matters because each one reads statics that an earlier one
        // sets. StartUp makes hatgiong, which Crops uses. Crops makes star and kdutien, which
        // Animals, Buildings and Trade use. Crops also makes odat, which Buildings puts into
        // houses[0] and muaTree.
        Host.Load(() => { StartUp(); Crops(); Animals(); Buildings(); Trade(); Extras(); });
    }

    // ---- helpers ----

    public static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        // A new object has no parent and stays at the root unless a parent is given.
        var g = new GameObject(name);
        // The false argument keeps the child's local transform as it is, so a child starts at its
        // parent's origin rather than keeping a world position.
        if (parent != null) g.transform.SetParent(parent.transform, false);
        // The object is deactivated after it is parented, and its children are created later under
        // an object that is already inactive.
        if (!active) g.SetActive(false);
        return g;
    }

    /// <summary>A script or component; a game script has every unset Sprite, Sprite[] and
    /// AudioClip field given a blank placeholder named after it.</summary>
    public static T Add<T>(GameObject g) where T : Component, new()
    {
        T c = g.AddComponent<T>();
        // Any type from the same assembly as Component, such as Camera or Slider, is returned as
        // it is. Only the game's own scripts go through the placeholder pass.
        if (typeof(T).Assembly == typeof(Component).Assembly) return c;
        // Only public instance fields are filled; private serialized fields keep whatever the
        // script gives them.
        foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // A field that already has a value is kept, so only nulls are filled, and the caller's
            // wiring after Add can still overwrite any placeholder.
            if (f.GetValue(c) != null) continue;
            if (f.FieldType == typeof(Sprite)) f.SetValue(c, Blank(f.Name));
            if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = f.Name });
            // An unset Sprite[] gets 41 placeholders named after the field, for example "icon0" to
            // "icon40". mangTrade's icon later has this replaced with just 6.
            if (f.FieldType == typeof(Sprite[])) f.SetValue(c, Blanks(f.Name, 41));
        }
        return c;
    }

    public static Sprite Blank(string name) { return new Sprite { name = name }; }

    /// <summary>
    /// Element i is named name + i: Blanks("icon", 6) gives icon0 through icon5.
    /// </summary>
    public static Sprite[] Blanks(string name, int n)
    {
        var s = new Sprite[n];
        for (int i = 0; i < n; i++) s[i] = Blank(name + i);
        return s;
    }

    /// <summary>
    /// Each call adds one more child, so the order of Label and Picture calls on a parent fixes the
    /// child indexes that the scripts read.
    /// </summary>
    public static Text Label(string name, GameObject parent, bool active = true)
    {
        return Add<Text>(Obj(name, parent, active));
    }

    public static Image Picture(string name, GameObject parent, bool active = true)
    {
        return Add<Image>(Obj(name, parent, active));
    }

    /// <summary>A world object: a sprite and a box collider, at (x, y).</summary>
    public static GameObject Thing(string name, float x, float y, float w = 1, float h = 1)
    {
        // A world object is made at the root, and its 1×1 default box fits the single-tile Things.
        // Buildings pass 2×2.
        var g = Obj(name);
        g.transform.localPosition = new Vector3(x, y, 0);
        Add<SpriteRenderer>(g);
        Add<BoxCollider2D>(g).size = new Vector2(w, h);
        return g;
    }

    static GameObject Hidden(GameObject g)
    {
        // The object is not deactivated, unlike Obj with active false; it stays active but is
        // drawn at zero size.
        g.transform.localScale = Vector3.zero;
        return g;
    }

    // ---- the start-up objects ----

    public static GameObject nenden, dialogupLV, dialogNhaNongSan, dialogWarehouse, hatgiong, shop;

    static void StartUp()
    {
        var camera = Obj("Main Camera");
        // Unity's Camera.main looks up the camera by this tag.
        camera.tag = "MainCamera";
        // The camera sits at z = -10 in front of the z = 0 plane where every Thing is placed.
        camera.transform.position = new Vector3(0, 0, -10);
        Add<Camera>(camera);
        nenden = Hidden(Obj("nenden"));
        Add<Image>(nenden);
        Add<Gold>(Obj("Gold"));
        Add<TouchCamera>(Obj("TouchCamera"));
        var sound = Obj("Sound");
        Add<Image>(sound);
        Add<AudioSource>(sound);
        Add<Sound>(sound);

        // The experience bar's children (slider, level, left and right labels) exist before
        // KinhNghiem is added, and its fields are wired right after.
        var kn = Obj("KinhNghiem");
        var slider = Add<Slider>(Obj("slider", kn));
        var level = Label("txtlevel", kn);
        var left = Label("txtleft", kn);
        var right = Label("txtright", kn);
        dialogupLV = Obj("dialogupLV", null, false);
        // The lencap script goes onto the label's own object, which is child 0 of the inactive
        // level-up dialog.
        Add<lencap>(Label("lencap", dialogupLV).gameObject);
        var txtlv = Label("txtlv", dialogupLV);
        var k = Add<KinhNghiem>(kn);
        k.slider = slider; k.text = level; k.txtleft = left; k.txtright = right;
        k.dialogupLV = dialogupLV; k.txtlv = txtlv;
        k.img1 = Picture("img1", dialogupLV); k.img2 = Picture("img2", dialogupLV); k.img3 = Picture("img3", dialogupLV);
        k.img4 = Picture("img4", dialogupLV); k.img5 = Picture("img5", dialogupLV);

        // The shop's frame, closed by a press on nothing (hideShop plays its closing animation):
        // the shop lists sit in it and its box takes the presses on their rows.
        shop = Obj("shop");
        Add<Animator>(shop);
        Add<BoxCollider2D>(shop);
        Add<hideShop>(shop);

        Add<saveGame>(Obj("saveGame"));
        // All the mang scripts share this one active root object; Animals and Buildings reach it
        // later with GameObject.Find("mang") to hand it their prefab arrays.
        var mang = Obj("mang");
        Add<mangCayAnQua>(mang);
        Add<mangChuong>(mang);
        Add<mangIconShop>(mang);
        Add<mangNongSan>(mang);
        Add<mangItemNhaKho>(mang);
        Add<mangBanh>(mang);
        // Add has already filled icon with 41 placeholders; this replaces them with 6, icon0 to
        // icon5.
        Add<mangTrade>(mang).icon = Blanks("icon", 6);
        Add<mangIconCay>(mang);
        Add<mangIconNongSan>(mang);
        Add<mangCayNongSan>(mang);

        Thing("Star", -4, 4);
        // These assign the static house and gara fields declared further down; both buildings get
        // a 2×2 collider at the left edge.
        house = Thing("nha", -9, 4, 2, 2);
        Add<upnha>(house);
        gara = Thing("gara", -9, -4, 2, 2);
        Add<gara>(gara);

        // The seed dialog: counts (children 0-5, managerHatGiong), seeds (6-11), locks (12-16).
        hatgiong = Hidden(Obj("hatgiong"));
        // The loops must stay in this order: Crops reaches seed i as child 6 + i, so inserting a
        // child earlier would shift every seed.
        for (int i = 0; i < 6; i++) Label("count" + i, hatgiong);
        for (int i = 0; i < 6; i++) Picture("seed" + i, hatgiong);
        for (int i = 0; i < 5; i++) Picture("lock" + i, hatgiong);
        // Both scripts are added after all 17 children exist.
        Add<managerHatGiong>(hatgiong);
        Add<lockHG>(hatgiong);

        // The storehouse: the building, its dialog with the goods list and the fill bar.
        NhaNongSan = Thing("NhaNongSan", 4, 3, 2, 2);
        dialogNhaNongSan = Hidden(Obj("dialogNhaNongSan"));
        // The building's script gets a reference to the dialog; the dialog is a separate root
        // object and not a child of the building.
        Add<nongSanScripts>(NhaNongSan).dialogNhaNS = dialogNhaNongSan;
        // The dialog's children are title (0), content (1), fill (2), close (3) and upgrade (4).
        Picture("title", dialogNhaNongSan);
        var content = Obj("content", dialogNhaNongSan);
        var fill = Obj("fill", dialogNhaNongSan);
        Picture("close", dialogNhaNongSan);
        Picture("upgrade", dialogNhaNongSan);
        Add<khonongsan>(dialogNhaNongSan);
        // Row builds the goods template in content and runs the lambda before returning it. The
        // row's managerNhaNongSan is therefore already pointed at the row's count label (child 1)
        // when nongSan.item receives the row.
        Add<nongSan>(dialogNhaNongSan).item = Row(content, r => Add<managerNhaNongSan>(r).text = r.transform.GetChild(1).GetComponent<Text>());
        var sns = Add<sliderNhaNongSan>(dialogNhaNongSan);
        sns.slider = Add<Slider>(fill);
        // The not-enough-money and upgrade notices are inactive root objects, not children of the
        // dialog.
        sns.thieutien = Obj("thieutien", null, false);
        sns.nangcapnongsan = Obj("nangcapnongsan", null, false);
        // Each dialog gets its own maxcap object, since MaxCap makes a new one per call.
        sns.maxcap = MaxCap();

        // The warehouse, the same way.
        nhaKho = Thing("nhaKho", 6, 3, 2, 2);
        dialogWarehouse = Hidden(Obj("dialogWarehouse"));
        Add<warehouseScripts>(nhaKho).dialogWarehouse = dialogWarehouse;
        // Unlike the storehouse, there are no close or upgrade pictures here, so the children are
        // title (0), content (1) and fill (2).
        Picture("title", dialogWarehouse);
        var wcontent = Obj("content", dialogWarehouse);
        var wfill = Obj("fill", dialogWarehouse);
        Add<warehouse>(dialogWarehouse).item = Row(wcontent, r => Add<managerWareHouse>(r).text = r.transform.GetChild(1).GetComponent<Text>());
        var swh = Add<sliderWareHouse>(dialogWarehouse);
        swh.slider = Add<Slider>(wfill);
        swh.thieutien = Obj("thieutien", null, false);
        swh.dialogupgrade = Obj("dialogupgrade", null, false);
        swh.maxcap = MaxCap();
    }

    public static GameObject NhaNongSan, nhaKho, house, gara;

    /// <summary>A prefab made of one sprite: a token dragged onto something, tagged with what
    /// it is, with the rigidbody that lets it touch colliders.</summary>
    public static GameObject Token(string name, string tag = null)
    {
        // The tag defaults to the name. Token("Gio", "gio") is the one case where they differ.
        var t = Host.Prefab(name);
        t.tag = tag ?? name;
        t.layer = 2;
        Add<SpriteRenderer>(t);
        // The token's 0.4×0.4 box is smaller than the default 1×1 box of a Thing.
        Add<BoxCollider2D>(t).size = new Vector2(0.4f, 0.4f);
        // A kinematic body is moved only by code, so the token stays where the dragging script
        // puts it instead of falling under gravity.
        Add<Rigidbody2D>(t).bodyType = RigidbodyType2D.Kinematic;
        return t;
    }

    /// <summary>A prefab that flies to its target and vanishes: its picture is child 0.</summary>
    public static GameObject Flyer<T>(string name) where T : Component, new()
    {
        var f = Host.Prefab(name);
        // The picture is made before the script, so the script already finds child 0 when it is
        // added.
        Add<SpriteRenderer>(Obj("icon", f));
        Add<T>(f);
        return f;
    }

    /// <summary>A short notice prefab whose script writes its message into the Text field.</summary>
    public static GameObject Notice<T>(string name, System.Action<T, Text> text) where T : Component, new()
    {
        var n = Host.Prefab(name);
        var t = Label("text", n);
        // The lambda receives the script after Add has filled its placeholders. For example,
        // effectHG gets id 1 and the label as its text.
        text(Add<T>(n), t);
        return n;
    }

    /// <summary>The minutes-and-seconds dialog: min (child 0), sec (1) and their labels (2, 3).</summary>
    public static GameObject TimeDialog(GameObject parent)
    {
        // The dialog starts inactive.
        var d = Obj("dialogtime", parent, false);
        // Min and Sec read children 0 and 1 by index, so min and sec must stay the first two
        // labels.
        Label("min", d); Label("sec", d); Label("phut", d); Label("giay", d);
        Add<giay>(d);
        return d;
    }

    public static Text Min(GameObject timeDialog) { return timeDialog.transform.GetChild(0).GetComponent<Text>(); }
    public static Text Sec(GameObject timeDialog) { return timeDialog.transform.GetChild(1).GetComponent<Text>(); }

    /// <summary>A shop row template: background (0), icon (1), name (2), lock (3), price (4),
    /// count (5) and owned count (6).</summary>
    public static GameObject ShopRow(GameObject list)
    {
        // Scripts read this row by index: the seed shop reads count (5), the animal shop reads
        // owned (6), and the house shop reads price (4).
        var r = Obj("item", list);
        Picture("bg", r); Picture("icon", r);
        Label("name", r); Label("lock", r); Label("price", r); Label("count", r); Label("owned", r);
        return r;
    }

    /// <summary>A UI object with a picture and a collider: world-space dialogs take taps on these.</summary>
    public static GameObject Button(string name, GameObject parent, float x, float y)
    {
        var b = Obj(name, parent);
        b.transform.localPosition = new Vector3(x, y, 0);
        Add<Image>(b);
        // The 0.8×0.8 box is positioned in the parent's local space, so the button moves with its
        // dialog.
        Add<BoxCollider2D>(b).size = new Vector2(0.8f, 0.8f);
        return b;
    }

    public static GameObject Liem, kdutien, star, shopNongSan, odat;

    /// <summary>A plot: empty while its sprite is null; the crop (child 0), the time dialog (1),
    /// the planting effect (2) and the harvest effect (3).</summary>
    static GameObject Plot(GameObject plot, GameObject harvested)
    {
        // Layer 8 is shared with coops, houses and trees.
        plot.layer = 8;
        Add<SpriteRenderer>(plot);
        Add<BoxCollider2D>(plot);
        // The four children must be created in this order, because the plot's indexes are crop
        // (0), time dialog (1), planting effect (2) and harvest effect (3).
        Add<SpriteRenderer>(Obj("cay", plot));
        var time = TimeDialog(plot);
        var seedfx = Obj("seedfx", plot, false);
        Add<SpriteRenderer>(seedfx);
        // The harvest effect is a bare inactive object without a renderer.
        Obj("harvestfx", plot, false);
        var t = Add<trongNongSan>(plot);
        t.spr = plot.GetComponent<SpriteRenderer>();
        t.dialogtime = time; t.min = Min(time); t.sec = Sec(time);
        t.hieuungseed = seedfx.GetComponent<SpriteRenderer>();
        // Every plot shares the same harvest flyer prefab.
        t.hieuunghg = harvested;
        // star must already be set when a plot is built, which is why Crops makes the star flyer
        // before the first Plot call.
        t.star = star;
        return plot;
    }
    public static GameObject[] plots = new GameObject[6];

    static void Crops()
    {
        // e.id is set to 1 and the notice's text is wired to the label.
        kdutien = Notice<effectHG>("kdutien", (e, t) => { e.id = 1; e.text = t; });
        star = Flyer<moveStar>("star");
        var harvested = Flyer<moveNongsan>("hieuunghg");
        string[] seeds = { "lua", "ngo", "dua", "khoai", "mia", "cachua" };
        for (int i = 0; i < 6; i++)
        {
            // Seed i is the hatgiong child at 6 + i, so seeds[i] must follow the same order as the
            // pictures made in StartUp.
            var seed = hatgiong.transform.GetChild(6 + i).gameObject;
            // The seeds spread from x = -2.5 to x = 2.5 in steps of 1, all at y = 1.5 inside the
            // dialog.
            seed.transform.localPosition = new Vector3(i - 2.5f, 1.5f, 0);
            var drag = Add<keohatgiong>(seed);
            // Each seed drags a token tagged with its own name, for example "lua" for seed 0.
            drag.doituongtha = Token(seeds[i]);
            drag.dialog = hatgiong;
        }
        // hideHG is added only after the six drag scripts are in place.
        Add<hideHG>(hatgiong);

        Liem = Hidden(Obj("Liem"));
        var sickle = Button("liem", Liem, 0, 1.5f);
        var drag2 = Add<keohatgiong>(sickle);
        drag2.doituongtha = Token("liem");
        drag2.dialog = Liem;
        Add<hideliem>(sickle);

        // This prefab plot is what houses[0] and muaTree.odat refer to; the six scene plots below
        // are separate objects.
        odat = Plot(Host.Prefab("odat"), harvested);
        for (int k = 0; k < 6; k++)
        {
            plots[k] = Plot(Obj("odat" + (k + 1)), harvested);
            // Plots have no parent, so this position is also their local position. The x values
            // run -6, -4.5, -3, -1.5, 0 and 1.5, all at y = -2.
            plots[k].transform.position = new Vector3(-6 + 1.5f * k, -2, 0);
        }

        // The seed shop: its rows are made by ShopNongSan from the template.
        shopNongSan = Obj("shopNongSan", shop);
        var list = Obj("list", shopNongSan);
        var row = ShopRow(list);
        // The row itself gets an Image in addition to the pictures among its children.
        Add<Image>(row);
        Add<itemNongSan>(row);
        var buy = Add<muaNongSan>(row);
        // The field named gold is wired to the row's count label (child 5).
        buy.gold = row.transform.GetChild(5).GetComponent<Text>();
        buy.hg = Flyer<muaHgiong>("hg");
        buy.kdutien = kdutien;
        // vitri points at the row template itself.
        buy.vitri = row;
        Add<ShopNongSan>(shopNongSan).itemnongSan = row;
    }

    /// <summary>A list row template: an icon (child 0) and a count (child 1).</summary>
    static GameObject Row(GameObject list, System.Action<GameObject> script)
    {
        // Row's children are fixed at icon (0) and count (1) before the script callback runs, so
        // the callback can use GetChild(1).
        var r = Obj("item", list);
        Picture("icon", r);
        Label("count", r);
        script(r);
        return r;
    }

    static GameObject MaxCap()
    {
        // The maxcap notice is an inactive root object with its text as child 0.
        var m = Obj("maxcap", null, false);
        Label("text", m);
        Add<maxcap>(m);
        return m;
    }
}

public static partial class Scene
{
    /// <summary>The state the game keeps, as the player would read it.</summary>
    public static string Report()
    {
        // Report reads the managers' static instances and Gold.instance directly, so it must run
        // after the loop has set them up, as Main does after Host.Run.
        var h = managerHatGiong.instance;
        var n = managerNhaNongSan.instance;
        var w = managerWareHouse.instance;
        // In Unity, PlayerPrefs.GetInt returns 0 for a missing key. The figure after each slash
        // comes from PlayerPrefs rather than from the manager, and only four storehouse goods are
        // listed.
        return "gold " + Gold.instance.tongvang + ", diamonds " + Gold.instance.tongkimcuong + "\n"
            + "level " + PlayerPrefs.GetInt("level") + ", experience " + PlayerPrefs.GetInt("kinhnghiem") + "\n"
            + "seeds: rice " + h.lua + ", corn " + h.ngo + ", pineapple " + h.dua + ", potato " + h.khoai + ", cane " + h.mia + ", tomato " + h.cachua + "\n"
            + "storehouse " + n.tong + "/" + PlayerPrefs.GetInt("tongnongsan") + ": rice " + n.lua + ", corn " + n.ngo + ", egg " + n.egg + ", milk " + n.milk + "\n"
            + "warehouse " + w.tong + "/" + PlayerPrefs.GetInt("tongkho") + ": axe " + w.riu + ", dynamite " + w.bom + ", pickaxe " + w.cuocchim + ", saw " + w.cua
            + ", chicken food " + w.foodchicken + ", duck food " + w.foodduck + ", cow food " + w.foodcow + ", pig food " + w.foodpig + ", sheep food " + w.foodsheep
            + ", flour " + w.botmy + ", sugar " + w.sugar;
    }
}

public static partial class Scene
{
    public static GameObject chickenFarm, shopAnimal;
    /// <summary>
    /// Only slots 5 to 9 are filled. Slots 0 to 4 stay null when the whole array goes to
    /// mangChuong.
    /// </summary>
    public static GameObject[] coops = new GameObject[10];

    /// <summary>A pen's feed dialog, moved onto the pen when it is tapped: the food (child 0)
    /// and the basket or bucket (child 1) to drag, and the food count.</summary>
    static GameObject FeedDialog(string name, string text, GameObject food, GameObject collect)
    {
        // The dialog's children are the food button (0) at x = -0.5, the collect button (1) at x =
        // 0.5 and the label (2).
        var d = Hidden(Obj(name));
        var f = Add<KeoThucAn>(Button("food", d, -0.5f, 1.5f));
        var c = Add<KeoThucAn>(Button("collect", d, 0.5f, 1.5f));
        f.doituongtha = food; c.doituongtha = collect;
        // Dragging either item closes the same dialog.
        f.dialog = c.dialog = d;
        Label(text, d);
        Add<hideVatnuoi>(d);
        return d;
    }

    /// <summary>A coop prefab: four animals (children 0-3, hidden until bought), the coop's
    /// picture named after its kind (4), the fence (5) and the ready sign (6).</summary>
    static GameObject Coop<TPen, TAnimal>(string name, string farm, System.Action<TAnimal> produce)
        where TPen : Component, new() where TAnimal : Component, new()
    {
        var c = Host.Prefab(name);
        c.layer = 8;
        Add<SpriteRenderer>(c);
        Add<BoxCollider2D>(c).size = new Vector2(2.4f, 2.4f);
        // The animals sit at the corners of the coop: k = 0 at (-0.6, -0.6), 1 at (0.6, -0.6), 2
        // at (-0.6, 0.6) and 3 at (0.6, 0.6).
        for (int k = 0; k < 4; k++)
        {
            var a = Obj("con" + k, c, false);
            a.transform.localPosition = new Vector3(k % 2 == 0 ? -0.6f : 0.6f, k < 2 ? -0.6f : 0.6f, 0);
            Add<SpriteRenderer>(a);
            Add<Spine.Unity.SkeletonAnimation>(a);
            Add<BoxCollider2D>(a).size = new Vector2(0.5f, 0.5f);
            var time = TimeDialog(a);
            var s = Add<TAnimal>(a);
            // TAnimal is only known to be a Component, so these fields are set by name at run
            // time. Every animal type passed here must have dialogtime, min, sec, star and kduta
            // fields, or the dynamic binder throws.
            dynamic d = s;
            d.dialogtime = time; d.min = Min(time); d.sec = Sec(time);
            d.star = star;
            // kduta must be set before any Coop runs, which is why Animals assigns it first.
            d.kduta = kduta;
            // The caller's lambda sets the one field that differs between kinds, such as trungga
            // for ConGa.
            produce(s);
        }
        // The farm picture is created after the four animals, so it lands at child 4; the fence
        // and ready sign follow at 5 and 6.
        Add<SpriteRenderer>(Obj(farm, c));
        Add<SpriteRenderer>(Obj("fence", c));
        Obj("ready", c, false);
        // The pen script and Checktrung are added after all seven children exist.
        Add<TPen>(c);
        Add<Checktrung>(c);
        return c;
    }

    /// <summary>
    /// This static is assigned in Animals and read by every Coop call.
    /// </summary>
    static GameObject kduta;

    static void Animals()
    {
        // The notice is made before the first Coop so that d.kduta gets it.
        kduta = Notice<kduTA>("kduta", (n, t) => n.text = t);
        // The basket token is named "Gio" but tagged "gio". The chicken, duck, pig and sheep
        // dialogs share it, while the cow dialog uses xo.
        var gio = Token("Gio", "gio");
        var xo = Token("xo");
        // All five coop kinds share one produce flyer prefab.
        var produce = Flyer<moveNongsan>("produce");
        // The five feed dialogs are not kept in any field; they stay hidden root objects named
        // after their kind.
        FeedDialog("dialoggaan", "txtgaan", Token("foodchicken"), gio);
        FeedDialog("dialogboan", "txtboan", Token("foodcow"), xo);
        FeedDialog("dialogvitan", "txtvitan", Token("foodduck"), gio);
        FeedDialog("dialogheoan", "txtheoan", Token("foodpig"), gio);
        FeedDialog("dialogcuuan", "txtcuuan", Token("foodsheep"), gio);
        coops[5] = Coop<ChuongGa, ConGa>("chicken coop", "chicken farm", a => a.trungga = produce);
        coops[6] = Coop<ChuongBo, ConBo>("cow coop", "cow farm", a => a.thungsua = produce);
        coops[7] = Coop<ChuongVit, ConVit>("duck coop", "duck farm", a => a.thitvit = produce);
        coops[8] = Coop<ChuongHeo, ConHeo>("pig coop", "pig Farm", a => a.thitlon = produce);
        coops[9] = Coop<ChuongCuu, ConCuu>("sheep coop", "sheep farm", a => a.thitcuu = produce);
        // GameObject.Find can reach mang because StartUp created it as an active root object.
        GameObject.Find("mang").GetComponent<mangChuong>().chuong = coops;

        // The chicken coop comes with the farm.
        chickenFarm = Object.Instantiate(coops[5], new Vector3(-6, 3, 0), Quaternion.identity);
        // The copy is renamed to the prefab's own name, in place of whatever name Instantiate
        // gives it.
        chickenFarm.name = "chicken coop";

        shopAnimal = Obj("shopAnimal", shop);
        var row = ShopRow(Obj("list", shopAnimal));
        Add<itemAnimal>(row);
        var buy = Add<muaVatNuoi>(row);
        string[] tags = { "conga", "conbo", "convit", "conheo", "concuu" };
        var animalTokens = new GameObject[5];
        // tags[i] must line up with the five ga, bo, vit, heo and cuu fields assigned next.
        for (int i = 0; i < 5; i++) animalTokens[i] = Token(tags[i]);
        buy.ga = animalTokens[0]; buy.bo = animalTokens[1]; buy.vit = animalTokens[2]; buy.heo = animalTokens[3]; buy.cuu = animalTokens[4];
        buy.chuongga = coops[5]; buy.chuongbo = coops[6]; buy.chuongvit = coops[7]; buy.chuongheo = coops[8]; buy.chuongcuu = coops[9];
        buy.dialog = shopAnimal;
        // sl is wired to the owned-count label (child 6).
        buy.sl = row.transform.GetChild(6).GetComponent<Text>();
        Add<ShopAnimal>(shopAnimal).animal = row;
    }
}

public static partial class Scene
{
    public static GameObject shopHouse, shopTree, dialogmayXay, dialogBake, dialogMilk, dialogHoney, dialogSugarFactory, dialogmeatgrill, dialogPizza;
    public static GameObject[] houses = new GameObject[9];

    /// <summary>A world dialog of recipes, or a page of one: buttons (children 0 on) that drag a
    /// token tagged with the recipe and close the dialog, then the overlays that lock them.</summary>
    static GameObject Recipes(string name, GameObject parent, params string[] tags)
    {
        // A dialog without level overlays has its stock locks directly after its buttons. For
        // example, dialogMilk has buttons 0 to 3 and locks 4 to 7.
        return Recipes(name, parent, new string[0], tags);
    }

    /// <summary>The same with overlays that lock recipes by experience (levels) before the
    /// overlays that lock each recipe by stock.</summary>
    static GameObject Recipes(string name, GameObject parent, string[] levels, string[] tags)
    {
        var d = Hidden(Obj(name, parent));
        for (int i = 0; i < tags.Length; i++)
        {
            // The buttons run from x = -1.5 in steps of 1: four recipes sit at -1.5, -0.5, 0.5 and
            // 1.5.
            var k = Add<KeoBanhMi>(Button(tags[i], d, i - 1.5f, 1.5f));
            k.doituongtha = Token(tags[i]);
            // A page closes its parent dialog (dialogBake) rather than itself; a dialog with no
            // parent closes itself.
            k.dialog = parent ?? d;
        }
        // Overlays follow the buttons, level ones first. The mill's six buttons (0-5) are followed
        // by five level overlays (6-10) and six stock locks (11-16).
        foreach (var l in levels) Picture("level " + l, d);
        foreach (var t in tags) Picture("lock " + t, d);
        return d;
    }

    /// <summary>Sets a script's field of that name (serialized private ones too), where it has
    /// one: the scene's wiring, as the inspector does it.</summary>
    static void Set(object script, string field, object value)
    {
        // Non-public fields are included so that private serialized fields can be wired, too.
        var f = script.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        // A missing field is skipped without error. A present field whose type does not match the
        // value makes SetValue throw.
        if (f != null) f.SetValue(script, value);
    }

    /// <summary>A building prefab: children 0-5 with pictures (1 animated, 3 and 4 the busy and
    /// ready signs), the time dialog (6), and its script with its dialogs and prefabs.</summary>
    static GameObject House<T>(string name, GameObject product) where T : Component, new()
    {
        var h = Host.Prefab(name);
        h.layer = 8;
        Add<SpriteRenderer>(h);
        Add<BoxCollider2D>(h).size = new Vector2(2, 2);
        for (int k = 0; k < 6; k++)
        {
            // Children c3 and c4 start inactive; the rest start active.
            var c = Obj("c" + k, h, k != 3 && k != 4);
            Add<SpriteRenderer>(c);
        }
        // Children c0 and c2 start at zero scale rather than inactive.
        h.transform.GetChild(0).localScale = Vector3.zero;
        h.transform.GetChild(2).localScale = Vector3.zero;
        // The animator on c1 starts disabled.
        Add<Animator>(h.transform.GetChild(1).gameObject).enabled = false;
        var time = TimeDialog(h);
        var t = Add<T>(h);
        // The time dialog is set on whichever of the two spellings the script declares.
        foreach (var f in new[] { "dialogtime", "dialogTime" }) Set(t, f, time);
        Set(t, "min", Min(time));
        Set(t, "sec", Sec(time));
        // The SpriteRenderer is added to the time dialog object itself, not to the house.
        Set(t, "spr", Add<SpriteRenderer>(time));
        // kdunguyenlieu must be made before any House call, which Buildings does first.
        Set(t, "kdunguyenlieu", kdunguyenlieu);
        // Only the product field that the script actually has receives the flyer; the other names
        // are skipped by Set.
        foreach (var f in new[] { "spmayxay", "spBake", "spmilk", "spbee", "sphoney", "spduong", "spgrill", "sppizza" }) Set(t, f, product);
        return h;
    }

    static GameObject kdunguyenlieu;

    static void Buildings()
    {
        // This notice is created first, because every House call below reads it.
        kdunguyenlieu = Notice<kdunguyenlieu>("kdunguyenlieu", (n, x) => n.text = x);
        var toStore = Flyer<moveBake>("product");
        // The mill and the sugar factory send their products with the muaHgiong flyer; the other
        // buildings use moveBake.
        var toWarehouse = Flyer<muaHgiong>("item");
        // Slot 0 of the buildings list is the plot prefab rather than a House.
        houses[0] = odat;
        houses[1] = House<mayxay>("mayXay", toWarehouse);
        houses[2] = House<ClickBakeHouse>("lobanhmy", toStore);
        houses[3] = House<MilkFactory>("nhamaysua", toStore);
        houses[4] = House<BeeFarm>("nhanuoiong", toStore);
        houses[5] = House<HoneyFactory>("cuahangmat", toStore);
        houses[6] = House<sugar>("nhamayduong", toWarehouse);
        houses[7] = House<meatgrill>("maynuongthit", toStore);
        houses[8] = House<PizzaHouse>("pizza", toStore);
        // On the bee farm, c0 and c5 are deactivated, and c0's scale is put back to one after
        // House zeroed it.
        foreach (var k in new[] { 0, 5 }) houses[4].transform.GetChild(k).gameObject.SetActive(false);
        houses[4].transform.GetChild(0).localScale = Vector3.one;
        // On the honey shop, c0, c2 and c5 are deactivated, and c0 and c2 get their scale back.
        foreach (var k in new[] { 0, 2, 5 }) houses[5].transform.GetChild(k).gameObject.SetActive(false);
        houses[5].transform.GetChild(0).localScale = Vector3.one;
        houses[5].transform.GetChild(2).localScale = Vector3.one;
        GameObject.Find("mang").GetComponent<mangIconShop>().obHouse = houses;

        // This is an active root object with no components. Trade makes another, inactive object
        // with the same name.
        Obj("txtthieu", null);
        // The mill's overlays as lockMilk id 4 reads them: by experience (6-10), by stock (11-16).
        dialogmayXay = Recipes("dialogmayXay", null, new[] { "foodchicken", "foodduck", "foodcow", "foodpig", "foodsheep" },
            new[] { "botmy", "foodchicken", "foodduck", "foodcow", "foodpig", "foodsheep" });
        // The lockMilk ids are 0 for milk, 1 for pizza, 2 for the grill, 3 for honey and 4 for the
        // mill; the sugar factory has no lock script.
        Add<lockMilk>(dialogmayXay).id = 4;
        Add<test>(dialogmayXay);
        dialogBake = Hidden(Obj("dialogBake"));
        var bread = Recipes("bread", dialogBake, "bread", "longbread", "roundbread", "squarebread");
        var cake = Recipes("cake", dialogBake, "applepie", "cookies", "cupcake", "pancake");
        // Recipes hid both pages by zero scale; restoring the scale lets them show whenever
        // dialogBake does.
        bread.transform.localScale = cake.transform.localScale = Vector3.one;
        // Only the bread page is active at first.
        cake.SetActive(false);
        Add<lockBake>(bread).id = 0;
        Add<lockBake>(cake).id = 1;
        // btchuyen becomes dialogBake's child 2, after the bread (0) and cake (1) pages.
        var swap = Add<btchuyen>(Obj("btchuyen", dialogBake));
        swap.dialogbanh = cake; swap.dialogbanhmi = bread;
        Add<hideBake>(dialogBake);
        dialogMilk = Recipes("dialogMilk", null, "cheese", "milk", "milkapple", "milkpeach");
        Add<lockMilk>(dialogMilk).id = 0;
        Add<hideMilk>(dialogMilk);
        dialogPizza = Recipes("dialogPizza", null, "pizza1", "pizza2", "pizza3", "pizza4");
        Add<lockMilk>(dialogPizza).id = 1;
        Add<hidePizza>(dialogPizza);
        dialogmeatgrill = Recipes("dialogmeatgrill", null, "grillpig", "grillcow", "toastduck");
        Add<lockMilk>(dialogmeatgrill).id = 2;
        Add<hideMeatgrill>(dialogmeatgrill);
        dialogHoney = Recipes("dialogHoney", null, "honey");
        Add<lockMilk>(dialogHoney).id = 3;
        Add<hideHoney>(dialogHoney);
        dialogSugarFactory = Recipes("dialogSugarFactory", null, "sugar");
        Add<hideSugar>(dialogSugarFactory);

        shopHouse = Obj("shopHouse", shop);
        var row = ShopRow(Obj("list", shopHouse));
        // Unlike the other shops' templates, this row starts inactive.
        row.SetActive(false);
        Add<itemHouse>(row);
        var buy = Add<muaNha>(row);
        buy.odat = houses[0]; buy.mayXay = houses[1]; buy.lobanhmy = houses[2]; buy.nhamaysua = houses[3]; buy.nhanuoiong = houses[4];
        buy.cuahangmat = houses[5]; buy.nhamayduong = houses[6]; buy.maynuongthit = houses[7]; buy.pizza = houses[8];
        buy.dialog = shopHouse;
        buy.kdutien = kdutien;
        // sl is wired to the price label (child 4).
        buy.sl = row.transform.GetChild(4).GetComponent<Text>();
        Add<ShopHouse>(shopHouse).item = row;

        var trees = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // The trees are prefabs with the default 1×1 box and the same layer as the buildings.
            trees[i] = Host.Prefab(new[] { "caytao", "caydao", "cayle" }[i]);
            trees[i].layer = 8;
            Add<SpriteRenderer>(trees[i]);
            Add<BoxCollider2D>(trees[i]);
            Add<DichuyenCayTrong>(trees[i]);
            Add<Checktrungtree>(trees[i]);
        }
        GameObject.Find("mang").GetComponent<mangCayAnQua>().cay = trees;
        shopTree = Obj("shopTree", shop);
        var trow = ShopRow(Obj("list", shopTree));
        Add<itemTree>(trow);
        var plant = Add<muaTree>(trow);
        plant.caytao = trees[0]; plant.caydao = trees[1]; plant.cayle = trees[2];
        plant.odat = odat;
        plant.dialog = shopTree;
        plant.kdutien = kdutien;
        // The tree field is wired through Set, which also reaches a non-public field.
        Set(Add<ShopTree>(shopTree), "tree", trow);
    }
}

public static partial class Scene
{
    public static GameObject Broad, dialogdonhang, chitietdonhang, xekhong, xecohang, xecotien, market, dialogMarket, tradingMarket, dialogTrade, tradeButton;
    public static GameObject[] forest = new GameObject[4];
    public static GameObject[] toolDialogs = new GameObject[4];

    static void Trade()
    {
        // The order board, its dialog of 35 goods (made by mangdonhang), the detail panel and the truck.
        xekhong = Thing("xekhong", 9, -1);
        xecohang = Thing("xecohang", 9, -1);
        xecotien = Thing("xecotien", 9, -1);
        xecohang.SetActive(false);
        xecotien.SetActive(false);
        Broad = Thing("Broad", 8, 1);
        Obj("sign", Broad);
        dialogdonhang = Obj("dialogdonhang", null, false);
        chitietdonhang = Hidden(Obj("chitietdonhang"));
        // The detail panel's children are picture (0), soluong (1) and vang (2).
        var picture = Picture("picture", chitietdonhang);
        var count = Label("soluong", chitietdonhang);
        var price = Label("vang", chitietdonhang);
        var ship = Add<chuyenHang>(chitietdonhang);
        ship.soLuong = count; ship.thanhTien = price; ship.xekhong = xekhong; ship.xecohang = xecohang; ship.xecotien = xecotien;
        var list = Obj("list", dialogdonhang);
        var slot = Obj("item", list);
        Picture("icon", slot);
        // The slot's children are icon (0), label1 to label3 (1-3) and instock (4).
        for (int k = 1; k < 4; k++) Label("label" + k, slot);
        Picture("instock", slot);
        var good = Add<itemdonhang>(slot);
        // The slot writes into the same picture, count and price objects that chuyenHang reads,
        // and it knows the three trucks as well.
        good.dialog = dialogdonhang; good.chitietdonhang = chitietdonhang; good.imgChitiet = picture; good.soluong = count; good.vang = price;
        good.xekhong = xekhong; good.xecohang = xecohang; good.xecotien = xecotien;
        Add<mangdonhang>(dialogdonhang).donhang = slot;
        Add<donhang>(Broad).dialog = dialogdonhang;

        // The market: four tools to buy.
        var locked = Obj("dialoghien", null, false);
        // momarket is given the label's GameObject, not the Text component.
        Add<momarket>(locked).txt = Label("text", locked).gameObject;
        dialogMarket = Hidden(Obj("dialogMarket"));
        for (int i = 0; i < 4; i++)
        {
            var tool = Add<muaItemMarket>(Picture("tool" + i, dialogMarket).gameObject);
            tool.id = i;
            // Each tool gets its own flyer prefab, all four named "mua".
            tool.mua = Flyer<muaHgiong>("mua");
            tool.kdutien = kdutien;
        }
        market = Thing("market", 8, -4, 2, 2);
        var m = Add<marketScripts>(market);
        m.dialog = dialogMarket; m.dialoghien = locked;

        // The trading market: pages of goods to trade two of for one of an offered item.
        var tlocked = Obj("dialoghientrade", null, false);
        // The field here is spelled Text and takes the label's GameObject.
        Add<motradingmarket>(tlocked).Text = Label("text", tlocked).gameObject;
        dialogTrade = Hidden(Obj("dialogTrade"));
        var item1 = Picture("item1", dialogTrade);
        var item2 = Picture("item2", dialogTrade);
        // The success notice is dialogTrade's child 2, after item1 (0) and item2 (1), so the pages
        // land at 3, 4 and 5.
        var done = Obj("gdthanhcong", dialogTrade, false);
        Label("text", done);
        Add<gdthanhcong>(done);
        var pages = new GameObject[3];
        string[] names = { "bake", "meatgrill", "milk" };
        int[] tiles = { 8, 3, 4 };
        for (int p = 0; p < 3; p++)
        {
            // Only the bake page starts active.
            pages[p] = Obj(names[p], dialogTrade, p == 0);
            for (int i = 0; i < tiles[p]; i++)
            {
                var tile = Picture("tile" + i, pages[p]).gameObject;
                Obj("lock", tile);
                // Ids restart at 0 on each page: 0-7 for bake, 0-2 for meat and 0-3 for milk.
                // Every tile shares item1, item2 and the success notice.
                if (p == 0) { var t = Add<tradingitem>(tile); t.id = i; t.item1 = item1; t.item2 = item2; t.hien = done; }
                if (p == 1) { var t = Add<tradingMeat>(tile); t.id = i; t.item1 = item1; t.item2 = item2; t.hien = done; }
                if (p == 2) { var t = Add<tradingMilk>(tile); t.id = i; t.item1 = item1; t.item2 = item2; t.hien = done; }
            }
        }
        var paging = Add<buttonTrade>(dialogTrade);
        paging.bake = pages[0]; paging.meatgrill = pages[1]; paging.milk = pages[2];
        tradeButton = Picture("trade", dialogTrade).gameObject;
        var tb = Add<tradingitem>(tradeButton);
        // The button's id of 1000 lies outside every tile id.
        tb.id = 1000; tb.item1 = item1; tb.item2 = item2; tb.hien = done;
        var offer = Picture("offer", dialogTrade).gameObject;
        var countdown = TimeDialog(dialogTrade);
        // Unlike the other time dialogs, this countdown is active from the start and hidden only
        // by zero scale.
        countdown.SetActive(true);
        countdown.transform.localScale = Vector3.zero;
        var tt = Add<timeTrade>(offer);
        tt.min = Min(countdown); tt.sec = Sec(countdown); tt.dialogtime = countdown; tt.hien = done;
        tradingMarket = Thing("tradingmarket", 8, -7, 2, 2);
        var tm = Add<showtradeMarket>(tradingMarket);
        tm.dialog = dialogTrade; tm.dialoghien = tlocked;

        // The forest: a rock for dynamite (0), a stone for the pickaxe (1), a big tree for the saw
        // (2) and a small tree for the axe (3), each with its tool dialog.
        var missing = Obj("txtthieu", null, false);
        // Text is added directly to the inactive object, and kduvatpham goes onto the same object.
        Add<kduvatpham>(Add<Text>(missing).gameObject);
        string[] kinds = { "dato", "danho", "caylon", "caynho" };
        for (int i = 0; i < 4; i++)
        {
            toolDialogs[i] = Hidden(Obj("dialogtool" + i));
            Add<Image>(toolDialogs[i]);
            // The dialog index follows the tools: dynamite (0), pickaxe (1), saw (2) and axe (3).
            Add<vatpham>(toolDialogs[i]);
        }
        Add<huycay>(toolDialogs[0]).txtthieu = missing;
        Add<huycaycuocchim>(toolDialogs[1]).txtthieu = missing;
        Add<huycaycua>(toolDialogs[2]).txtthieu = missing;
        Add<huycayriu>(toolDialogs[3]).txtthieu = missing;
        for (int i = 0; i < 4; i++)
        {
            // The forest objects sit at x = -3, -1, 1 and 3 on y = 6, named with a "1" suffix and
            // tagged with their plain kind.
            forest[i] = Thing(kinds[i] + "1", -3 + 2 * i, 6);
            forest[i].tag = kinds[i];
            // The children are dust (0), anim (1), whose animator starts disabled, and dust2 (2).
            Obj("dust", forest[i], false);
            Add<Animator>(Obj("anim", forest[i])).enabled = false;
            Obj("dust2", forest[i], false);
            var c = Add<CayNho>(forest[i]);
            c.id = i;
            // Every forest object gets all four tool dialogs, and its id picks the kind.
            c.dialogbom = toolDialogs[0]; c.dialogcuocchim = toolDialogs[1]; c.dialogcua = toolDialogs[2]; c.dialogriu = toolDialogs[3];
            c.txtthieu = missing;
        }
    }
}

public static partial class Scene
{
    public static GameObject dialoggift, RewardDialog, checkMang, quit, tks, huongDan, labels;

    /// <summary>A panel whose text is child 3 (after the picture, the hand and the button).</summary>
    static GameObject Panel(string name, GameObject parent)
    {
        // The panel starts inactive; its label must stay the fourth child.
        var p = Obj(name, parent, false);
        Picture("picture", p); Picture("hand", p); Picture("button", p);
        Label("text", p);
        return p;
    }

    static void Extras()
    {
        // The rewarded video: the gift dialog, the reward dialog and the no-connection notice.
        Add<MobileRewardAd>(Obj("MobileRewardAd"));
        dialoggift = Obj("dialoggift", null, false);
        RewardDialog = Obj("RewardDialog", null, false);
        Label("text", RewardDialog);
        Add<chucmung>(RewardDialog);
        checkMang = Obj("checkMang", null, false);
        Label("text", checkMang);
        Add<checkinternet>(checkMang);
        var ad = Add<ControlAdRewardVideo>(Obj("ControlAdRewardVideo"));
        // The three dialogs start inactive as root objects.
        ad.dialoggift = dialoggift; ad.RewardDialog = RewardDialog; ad.checkMang = checkMang;

        // Quitting: the question and the thank-you.
        var exit = Obj("thoatGame");
        Label("question", exit);
        quit = Obj("dialogquit", null, false);
        tks = Obj("tks", null, false);
        var t = Add<thoatGame>(exit);
        // Both dialogs start inactive.
        t.dialog = quit; t.tks = tks;

        // The tutorial, shown once on a new farm.
        huongDan = Obj("huongdan");
        var h = Add<huongdan>(huongDan);
        // The script is given a reference to its own object.
        h.huongDan = huongDan;
        h.chaomung = Panel("chaomung", huongDan);
        // Of the panels, only the welcome one starts active; the rest start inactive.
        h.chaomung.SetActive(true);
        Add<hdchaomung>(h.chaomung);
        h.trongcay = Panel("trongcay", huongDan);
        Add<hdtrongcay1>(h.trongcay);
        h.trongcay2 = Panel("trongcay2", huongDan);
        h.muavatnuoi = Panel("muavatnuoi", huongDan);
        h.end = Panel("end", huongDan);
        Add<hdEnd>(h.end);
        // The hand animation is made after the five panels, so it is child 5.
        h.animtay = Obj("animtay", huongDan, false);

        // The music button and the labels and pictures that follow the language.
        var music = Obj("music");
        Add<Image>(music);
        Add<AudioSource>(music);
        Add<music>(music);
        labels = Obj("labels");
        // Each label or picture carries its own script, all under the active labels object.
        Add<TuMoi>(Label("new", labels).gameObject);
        Add<hddonhang>(Label("order", labels).gameObject);
        Add<qc>(Picture("ad", labels).gameObject);
        Add<cho>(Picture("market", labels).gameObject);
        Add<shop>(Picture("shop", labels).gameObject);
        Add<upgrade>(Picture("upgrade", labels).gameObject);
    }
}
