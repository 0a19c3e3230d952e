/*
 * Drives the farm's buildings and dialogs as xUnit facts against a simulated Unity scene. Each
 * fact starts from Farm.NewFarm and sends pointer input through the Farm and Host helpers. It
 * moves time forward with Host.Step and Host.Run, then checks scene objects, the singleton
 * managers and PlayerPrefs. Place, Make and Locked wrap the shop drag, the recipe drag and the
 * overlay lookup that most facts share, and Produce and KeepsAFinishedBatch chain them into whole
 * batch cycles. Farm.Restart between steps checks that state saved in PlayerPrefs is rebuilt, and
 * DialogTests reuses BuildingTests.Place for its sorting-order check.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Buildings: the shop, placing and moving, and every kind of production.</summary>
public class BuildingTests
{
    /// <summary>
    /// Child 0 of the shop holds the rows after one leading child, so building id i is child i+1.
    /// That is why the shop fact expects ten children for nine rows.
    /// </summary>
    static Transform ShopRow(int i) { return Scene.shopHouse.transform.GetChild(0).GetChild(i + 1); }

    /// <summary>Drags a building out of the shop onto the ground and returns it.</summary>
    public static GameObject Place(int id, float x = 2, float y = -5)
    {
        // Read before the drag because the named buildings carry the count as it was before
        // placing. With "demnha" at 1, a bakery is found as "bake2" + 1 = "bake21".
        int slot = PlayerPrefs.GetInt("demnha");
        Farm.Drag(ShopRow(id).gameObject, new Vector3(x, y, 0));
        // One step lets the drop be handled before the search for the new object.
        Host.Step();
        // Indexed by building id. A null entry means the building keeps its prefab name and is
        // found as that name plus "(Clone)".
        string[] named = { "odat0", null, "bake2", "milkfactory3", null, null, null, "maynuong7", null };
        var placed = GameObject.Find(named[id] == null ? Scene.houses[id].name + "(Clone)" : named[id] + slot);
        // Yields null when nothing was found or the object lacks DiChuyenOb, which is how the
        // refusal facts detect a building that was not placed.
        return placed != null && placed.GetComponent<DiChuyenOb>() != null ? placed : null;
    }

    /// <summary>Drags a recipe out of a building's dialog onto the building.</summary>
    static void Make(GameObject house, GameObject dialog, string recipe)
    {
        // The tap opens the building's dialog, so the recipe button exists to be dragged onto the
        // building.
        Farm.Tap(house);
        Farm.Drag(Farm.Child(dialog.transform, recipe).gameObject, Farm.At(house));
    }

    /// <summary>Whether the overlay over a recipe's button is showing.</summary>
    static bool Locked(GameObject dialog, string recipe, string kind = "lock ")
    {
        // kind defaults to "lock "; passing "level " checks the other overlay kind on the same
        // recipe.
        return Farm.Child(dialog.transform, kind + recipe).gameObject.activeSelf;
    }

    static void Rich()
    {
        // This is enough experience and gold for every purchase the facts make. For example,
        // buying the mill leaves 10000 - 300 = 9700.
        KinhNghiem.instance.tangexp(5000);
        Gold.instance.tangvang(10000);
    }

    [Fact]
    public void TheBuildingShopListsNineRowsWithPricesLocksAndCounts()
    {
        Farm.NewFarm();
        Assert.Equal(10, Farm.Count(Scene.shopHouse.transform.GetChild(0)));
        Assert.Equal("6/6", ShopRow(0).GetChild(4).GetComponent<Text>().text);
        Assert.Equal("300", ShopRow(1).GetChild(5).GetComponent<Text>().text);
        Assert.Equal("0/1", ShopRow(1).GetChild(4).GetComponent<Text>().text);
        Farm.Vietnamese();
        // The restart after switching language rebuilds the shop texts in Vietnamese.
        Farm.Restart();
        Assert.Equal("Máy Xay", ShopRow(1).GetChild(2).GetComponent<Text>().text);
        Assert.Equal("Mở khóa ở cấp độ 2", ShopRow(2).GetChild(3).GetComponent<Text>().text);
        Assert.Equal("400", ShopRow(2).GetChild(5).GetComponent<Text>().text);
    }

    [Fact]
    public void PlacingABuildingSnapsChargesAndSaves()
    {
        Farm.NewFarm();
        Rich();
        var mill = Place(1);
        Assert.NotNull(mill);
        // 10000 less the 300 shown on row 1 is 9700.
        Assert.Equal(9700, Gold.instance.tongvang);
        Assert.Equal(1, PlayerPrefs.GetInt("tongmayxay"));
        Assert.Equal(1, PlayerPrefs.GetInt("idnha10"));
        Assert.Equal(1, PlayerPrefs.GetInt("demnha"));
        Assert.Equal(3, mill.GetComponent<DiChuyenOb>().id);
        // Positions snap toward zero on a 0.9 by 0.52 grid. x = 2 gives (int)2.22 = 2, so 1.8; y =
        // -5 gives (int)-9.61 = -9, so -4.68.
        Assert.Equal((int)(2 / 0.9f) * 0.9f, mill.transform.position.x, 3);
        Assert.Equal((int)(-5 / 0.52f) * 0.52f, mill.transform.position.y, 3);
        Assert.Equal(mill.transform.position.x, PlayerPrefs.GetFloat("xnha10"));

        // A second mill is refused because "tongmayxay" stays at 1 and no gold is taken. The
        // feed-mill fact raises "tongmayxaymax" to allow one.
        Place(1, 6);
        Assert.Equal(1, PlayerPrefs.GetInt("tongmayxay"));
        Assert.Equal(9700, Gold.instance.tongvang);

        var bakery = Place(2, 6);
        Assert.Equal("bake21", bakery.name);
        Assert.Equal(0, bakery.GetComponent<DiChuyenOb>().id);
        Assert.Equal(2, PlayerPrefs.GetInt("demnha"));
    }

    [Fact]
    public void ABuildingIsRefusedOverTheShopOverAnotherBuildingOrWithoutGold()
    {
        Farm.NewFarm();
        // 400 gold without the experience from Rich does not place the bakery, and "tongbake"
        // stays 0.
        Gold.instance.tangvang(400);
        Assert.Null(Place(2));
        Assert.Equal(0, PlayerPrefs.GetInt("tongbake"));
        Gold.instance.giamvang(400);
        Rich();
        // The drop lands on the chicken farm's position, so the dairy is refused and no gold is
        // spent.
        Assert.Null(Place(3, Scene.chickenFarm.transform.position.x, Scene.chickenFarm.transform.position.y));
        Assert.Equal(10000, Gold.instance.tongvang);
        Assert.Equal(0, PlayerPrefs.GetInt("nhamaysua"));

        var row = ShopRow(3).gameObject;
        // The drag leaves the row, crosses the ground at (2, -5), and is released back over the
        // row itself. Ending over the shop places nothing, so "demnha" stays 0.
        Host.Pointer(Farm.At(row), true, row); Host.Step();
        Host.Pointer(new Vector3(2, -5, 0), true, null); Host.Step();
        Host.Pointer(new Vector3(2.2f, -5, 0), true, row); Host.Step();
        Host.Pointer(new Vector3(2.2f, -5, 0), false, row); Host.Step();
        Host.Step();
        Assert.Equal(0, PlayerPrefs.GetInt("demnha"));
        Assert.Equal(10000, Gold.instance.tongvang);

        // This leaves 100 gold, below the dairy's price, so the "kdutien" notice appears and the
        // gold is untouched.
        Gold.instance.giamvang(9900);
        Farm.Drag(ShopRow(3).gameObject, new Vector3(2, -5, 0));
        Assert.NotNull(GameObject.Find("kdutien(Clone)"));
        Assert.Equal(100, Gold.instance.tongvang);
        Farm.NoErrors();
    }

    [Fact]
    public void AMovedBuildingComesBackWhereItWasLeft()
    {
        Farm.NewFarm();
        Rich();
        var mill = Place(1);
        float before = mill.transform.position.y;
        Vector3 from = Farm.At(mill);
        // A swipe from the mill's screen point drags it two units up before it is snapped again.
        Farm.Swipe(from, from + new Vector3(0, 2, 0));
        float y = mill.transform.position.y;
        // From -4.68, adding 2 gives -2.68; -2.68 / 0.52 = -5.15 truncates to -5, giving -2.6.
        Assert.Equal((int)((before + 2) / 0.52f) * 0.52f, y, 3);
        Assert.Equal(y, PlayerPrefs.GetFloat("ynha10"));
        // Camera control is handed back once the move ends.
        Assert.True(TouchCamera.instance.cam);

        Farm.Restart();
        // After the restart the mill is rebuilt at the y saved in "ynha10".
        Assert.Equal(y, GameObject.Find("mayXay(Clone)").transform.position.y);
    }

    /// <summary>
    /// Child 6 of a building is its time dialog: a tap shows it and it hides itself within two
    /// seconds.
    /// </summary>
    static void TimeDialogShows(GameObject house)
    {
        Farm.Tap(house);
        Assert.True(house.transform.GetChild(6).gameObject.activeSelf);
        Host.Run(2);
        Assert.False(house.transform.GetChild(6).gameObject.activeSelf);
    }

    [Fact]
    public void TheFeedMillGrindsCropsIntoWarehouseGoods()
    {
        Farm.NewFarm();
        Host.Step();
        // Before any mill or experience, the feed-cow recipe carries the "level " overlay rather
        // than a lock.
        Assert.True(Locked(Scene.dialogmayXay, "foodcow", "level "));
        Rich();
        var mill = Place(1);
        managerNhaNongSan.instance.tanglua();
        Host.Step();
        Assert.False(Locked(Scene.dialogmayXay, "foodcow", "level "));
        Assert.True(Locked(Scene.dialogmayXay, "foodchicken"));
        Farm.Tap(mill);
        Assert.Equal(Vector3.one, Scene.dialogmayXay.transform.localScale);
        Assert.Equal(mill.transform.position.x, Scene.dialogmayXay.transform.position.x);
        // With 2 lua the botmy recipe does not start: time stays 0 and nothing is spent.
        Make(mill, Scene.dialogmayXay, "botmy");
        Assert.Equal(2, managerNhaNongSan.instance.lua);
        Assert.Equal(0, mill.GetComponent<mayxay>().time);
        managerNhaNongSan.instance.lua++;
        // With 3 lua it starts: all 3 are spent and the batch time is 10.
        Make(mill, Scene.dialogmayXay, "botmy");
        Assert.Equal(0, managerNhaNongSan.instance.lua);
        Assert.Equal(10, mill.GetComponent<mayxay>().time);
        TimeDialogShows(mill);
        // The 2 seconds inside TimeDialogShows plus these 9 pass the 10-second batch, and child 4,
        // the ready marker, shows.
        Host.Run(9);
        Assert.True(mill.transform.GetChild(4).gameObject.activeSelf);
        Farm.Tap(mill);
        Assert.Equal(8, managerWareHouse.instance.botmy);
        // Collecting raises the saved "kinhnghiem" from Rich's 5000 to 5005.
        Assert.Equal(5005, PlayerPrefs.GetInt("kinhnghiem"));
        Assert.False(mill.transform.GetChild(4).gameObject.activeSelf);

        Make(mill, Scene.dialogmayXay, "foodchicken");
        // A recipe lacking ingredients raises the "kdunguyenlieu" notice in English, then in
        // Vietnamese after the switch, and starts no timer.
        Farm.Notice("kdunguyenlieu", "Not enough materials!");
        Assert.Equal(0, mill.GetComponent<mayxay>().time);
        Farm.Vietnamese();
        Make(mill, Scene.dialogmayXay, "foodchicken");
        Farm.Notice("kdunguyenlieu", "Không đủ nguyên liệu!");

        PlayerPrefs.SetInt("tongmayxaymax", 2);
        Place(1, 6);
        // The second mill is found by a raycast at its drop point (6, -5), since Place's result is
        // not kept here.
        var other = Physics2D.Raycast(new Vector2(6, -5), Vector2.zero).collider.gameObject;
        for (int k = 0; k < 3; k++) managerNhaNongSan.instance.tanglua();
        Make(mill, Scene.dialogmayXay, "botmy");
        KeepsAFinishedBatch(mill, other, Scene.dialogmayXay, "botmy", () => mill.GetComponent<mayxay>().clickdiamond(), () => managerWareHouse.instance.botmy);
        Assert.Equal(3, managerNhaNongSan.instance.lua);
    }

    /// <summary>A batch from its recipe to its collection: busy time dialog, diamond, collect.</summary>
    static void Produce(GameObject house, GameObject dialog, string recipe, System.Func<int> product, System.Action diamond)
    {
        // Child 3 is the busy marker and child 4 the ready marker. One diamond, spent by
        // diamond(), cuts the batch so that two seconds finish it, and a tap collects exactly one
        // unit.
        int before = product();
        Make(house, dialog, recipe);
        Assert.True(house.transform.GetChild(3).gameObject.activeSelf);
        TimeDialogShows(house);
        Gold.instance.tangkimcuong(1);
        diamond();
        Assert.Equal(0, Gold.instance.tongkimcuong);
        Host.Run(2);
        Assert.True(house.transform.GetChild(4).gameObject.activeSelf);
        Assert.False(house.transform.GetChild(3).gameObject.activeSelf);
        Farm.Tap(house);
        Assert.Equal(before + 1, product());
        Assert.False(house.transform.GetChild(4).gameObject.activeSelf);
        Assert.False(house.transform.GetChild(3).gameObject.activeSelf);
    }

    /// <summary>Finishes the batch in house, opens the recipes on the idle other and lets one go
    /// over house: the batch waiting there is kept, and a tap collects it.</summary>
    static void KeepsAFinishedBatch(GameObject house, GameObject other, GameObject dialog, string recipe, System.Action diamond, System.Func<int> product)
    {
        Gold.instance.tangkimcuong(1);
        diamond();
        Host.Run(2);
        int before = product();
        Farm.Tap(other);
        // The recipe comes from the dialog opened on the idle building but is dropped on the one
        // whose batch is waiting.
        Farm.Drag(Farm.Child(dialog.transform, recipe).gameObject, Farm.At(house));
        Farm.Tap(house);
        Assert.True(product() > before);
    }

    [Fact]
    public void TheBakeryBakesBreadAndCakesAndResumesAfterARestart()
    {
        Farm.NewFarm();
        Rich();
        var bakery = Place(2);
        // The bread panel is child 0 of the bakery dialog; child 2 holds the btchuyen switch that
        // swaps it with child 1.
        var bread = Scene.dialogBake.transform.GetChild(0);
        Host.Step();
        Assert.False(bread.GetChild(7).gameObject.activeSelf);
        Produce(bakery, bread.gameObject, "bread", () => managerNhaNongSan.instance.banhmi1, () => bakery.GetComponent<ClickBakeHouse>().clickdiamon());
        Assert.Equal(3, managerWareHouse.instance.botmy);
        Farm.Tap(bakery);
        Assert.Equal(Vector3.one, Scene.dialogBake.transform.localScale);
        Assert.Equal(Vector3.one, bread.localScale);
        Host.Step();
        Assert.True(bread.GetChild(6).gameObject.activeSelf);
        // Once a batch is collected, no "timebake" key remains for that bakery.
        Assert.False(PlayerPrefs.HasKey("timebake" + bakery.name));

        Scene.dialogBake.transform.GetChild(2).GetComponent<btchuyen>().chuyen();
        Assert.True(Scene.dialogBake.transform.GetChild(1).gameObject.activeSelf);
        Assert.False(bread.gameObject.activeSelf);

        // The second chuyen call switches back to the bread panel before the long-bread batch.
        Scene.dialogBake.transform.GetChild(2).GetComponent<btchuyen>().chuyen();
        Make(bakery, bread.gameObject, "longbread");
        Host.Run(3);
        Farm.Restart();
        bakery = GameObject.Find(bakery.name);
        Assert.Equal(2, bakery.GetComponent<ClickBakeHouse>().id);
        // The id and remaining time reload from saved state, so the long-bread batch resumes after
        // three seconds and a restart.
        Assert.True(bakery.GetComponent<ClickBakeHouse>().timenau > 100);
        Assert.True(bakery.transform.GetChild(3).gameObject.activeSelf);

        PlayerPrefs.SetInt("tongbakemax", 2);
        var other = Place(2, 6);
        // countbotmy recounts the warehouse stock before the second bakery is used.
        managerWareHouse.instance.countbotmy();
        KeepsAFinishedBatch(bakery, other, Scene.dialogBake.transform.GetChild(0).gameObject, "bread", () => bakery.GetComponent<ClickBakeHouse>().clickdiamon(), () => managerNhaNongSan.instance.banhmi2);
        Assert.Equal(3, managerWareHouse.instance.botmy);
    }

    [Fact]
    public void TheDairyMakesCheeseFromMilkCans()
    {
        Farm.NewFarm();
        Rich();
        var dairy = Place(3);
        for (int k = 0; k < 2; k++) managerNhaNongSan.instance.tangthungsua();
        Host.Step();
        // With two milk cans, child 4 of the dairy dialog is hidden and child 5 is shown.
        Assert.False(Scene.dialogMilk.transform.GetChild(4).gameObject.activeSelf);
        Assert.True(Scene.dialogMilk.transform.GetChild(5).gameObject.activeSelf);
        Produce(dairy, Scene.dialogMilk, "cheese", () => managerNhaNongSan.instance.cheese, () => dairy.GetComponent<MilkFactory>().clickdiamond());
        // The cheese batch used up the cans, so a second cheese raises the missing-ingredients
        // notice.
        Make(dairy, Scene.dialogMilk, "cheese");
        Assert.NotNull(GameObject.Find("kdunguyenlieu(Clone)"));

        for (int k = 0; k < 3; k++) managerNhaNongSan.instance.tangthungsua();
        Make(dairy, Scene.dialogMilk, "milk");
        Host.Run(3);
        Farm.Restart();
        dairy = GameObject.Find(dairy.name);
        Assert.Equal(2, dairy.GetComponent<MilkFactory>().id);
        // The milk batch's remaining time survives three seconds and a restart, landing between
        // 190 and 198.
        Assert.InRange(dairy.GetComponent<MilkFactory>().time, 190, 198);

        // A second dairy keeps its own product across a restart.
        PlayerPrefs.SetInt("nhamaysuamax", 2);
        var other = Place(3, 6);
        for (int k = 0; k < 4; k++) managerNhaNongSan.instance.tangthungsua();
        Make(other, Scene.dialogMilk, "cheese");
        Host.Run(2);
        Farm.Restart();
        dairy = GameObject.Find(dairy.name);
        other = GameObject.Find(other.name);
        Assert.Equal(2, dairy.GetComponent<MilkFactory>().id);
        Assert.Equal(1, other.GetComponent<MilkFactory>().id);
        // The second dairy's cheese is finished and collected so that it is idle before
        // KeepsAFinishedBatch uses its dialog.
        Gold.instance.tangkimcuong(1);
        other.GetComponent<MilkFactory>().clickdiamond();
        Host.Run(2);
        Farm.Tap(other);
        KeepsAFinishedBatch(dairy, other, Scene.dialogMilk, "cheese", () => dairy.GetComponent<MilkFactory>().clickdiamond(), () => managerNhaNongSan.instance.milk);
        Assert.Equal(2, managerNhaNongSan.instance.thungsua);
    }

    [Fact]
    public void TheBeeFarmMakesHoneyEveryHundredSeconds()
    {
        Farm.NewFarm();
        Rich();
        var bees = Place(4);
        // Five seconds of production, then the two in TimeDialogShows, leave the time between 88
        // and 96 after the restart.
        Host.Run(5);
        TimeDialogShows(bees);
        Farm.Restart();
        bees = GameObject.Find(bees.name);
        Assert.InRange(bees.GetComponent<BeeFarm>().time, 88, 96);
        Gold.instance.tangkimcuong(1);
        bees.GetComponent<BeeFarm>().clickdiamond();
        // A tap before the shortened cycle ends collects nothing.
        Farm.Tap(bees);
        Assert.Equal(0, managerNhaNongSan.instance.matong1);
        Host.Run(2);
        Assert.True(bees.transform.GetChild(5).gameObject.activeSelf);
        Farm.Tap(bees);
        Assert.Equal(1, managerNhaNongSan.instance.matong1);
        Assert.False(bees.transform.GetChild(5).gameObject.activeSelf);
        // Collecting restarts the cycle at 100, and 50 seconds later it reads about 50.
        Assert.Equal(100, bees.GetComponent<BeeFarm>().time);
        Host.Run(50);
        Assert.InRange(bees.GetComponent<BeeFarm>().time, 48, 52);
    }

    [Fact]
    public void TheHoneyShopTurnsTwoHoneycombsIntoHoneyEvenAcrossARestart()
    {
        Farm.NewFarm();
        Rich();
        var shop = Place(5);
        managerNhaNongSan.instance.tangmatong1();
        Host.Step();
        // One honeycomb keeps the honey recipe locked, and making it raises the
        // missing-ingredients notice.
        Assert.True(Locked(Scene.dialogHoney, "honey"));
        Make(shop, Scene.dialogHoney, "honey");
        Assert.NotNull(GameObject.Find("kdunguyenlieu(Clone)"));
        managerNhaNongSan.instance.tangmatong1();
        Host.Step();
        Assert.False(Locked(Scene.dialogHoney, "honey"));
        Make(shop, Scene.dialogHoney, "honey");
        // Two honeycombs are spent at once, and the batch time is 100.
        Assert.Equal(0, managerNhaNongSan.instance.matong1);
        Assert.Equal(100, shop.GetComponent<HoneyFactory>().time);
        Host.Run(3);

        Farm.Restart();
        shop = GameObject.Find(shop.name);
        Gold.instance.tangkimcuong(1);
        shop.GetComponent<HoneyFactory>().clickdiamond();
        Host.Run(2);
        Assert.True(shop.transform.GetChild(2).gameObject.activeSelf);
        Farm.Tap(shop);
        Assert.Equal(1, managerNhaNongSan.instance.matong2);
        Assert.False(shop.transform.GetChild(2).gameObject.activeSelf);
        // Once collected, the saved "timehoney" key is gone.
        Assert.False(PlayerPrefs.HasKey("timehoney"));

        // Honey that waits because the storehouse is full is kept when more honeycombs come.
        for (int k = 0; k < 4; k++) managerNhaNongSan.instance.tangmatong1();
        Make(shop, Scene.dialogHoney, "honey");
        Gold.instance.tangkimcuong(1);
        shop.GetComponent<HoneyFactory>().clickdiamond();
        Host.Run(2);
        // A capacity of 0 makes the storehouse full, so the finished honey waits. The next honey
        // recipe does not start, leaving matong1 at 2 of the 4, until the capacity is restored and
        // a tap collects.
        PlayerPrefs.SetInt("tongnongsan", 0);
        Make(shop, Scene.dialogHoney, "honey");
        Assert.Equal(2, managerNhaNongSan.instance.matong1);
        PlayerPrefs.SetInt("tongnongsan", 500);
        Farm.Tap(shop);
        Assert.Equal(2, managerNhaNongSan.instance.matong2);
    }

    [Fact]
    public void TheSugarFactoryMakesSugarOnceAndItDoesNotComeBack()
    {
        Farm.NewFarm();
        Rich();
        var factory = Place(6);
        managerNhaNongSan.instance.tangmia();
        Make(factory, Scene.dialogSugarFactory, "sugar");
        // One cane starts a sugar batch of 20 seconds.
        Assert.Equal(20, factory.GetComponent<sugar>().time);
        TimeDialogShows(factory);
        Gold.instance.tangkimcuong(1);
        factory.GetComponent<sugar>().clickdiamond();
        Host.Run(2);
        Assert.True(factory.transform.GetChild(3).gameObject.activeSelf);
        Farm.Tap(factory);
        Assert.Equal(6, managerWareHouse.instance.sugar);
        Assert.False(factory.transform.GetChild(3).gameObject.activeSelf);

        Farm.Restart();
        factory = GameObject.Find(factory.name);
        Host.Run(2);
        // After the restart the collected batch neither shows its ready marker nor pays out again
        // on a tap.
        Assert.False(factory.transform.GetChild(3).gameObject.activeSelf);
        Farm.Tap(factory);
        Assert.Equal(6, managerWareHouse.instance.sugar);

        // A batch under way at closing is still collected after the restart.
        managerNhaNongSan.instance.tangmia();
        Make(factory, Scene.dialogSugarFactory, "sugar");
        Host.Run(2);
        Farm.Restart();
        factory = GameObject.Find(factory.name);
        Gold.instance.tangkimcuong(1);
        factory.GetComponent<sugar>().clickdiamond();
        Host.Run(2);
        Farm.Tap(factory);
        Assert.Equal(7, managerWareHouse.instance.sugar);
    }

    [Fact]
    public void TheGrillGrillsMeatAndResumes()
    {
        Farm.NewFarm();
        Rich();
        var grill = Place(7);
        // The grill's slot suffix is 0 because "demnha" was 0 before it was placed.
        Assert.Equal("maynuong70", grill.name);
        managerNhaNongSan.instance.tangmeatpig();
        managerNhaNongSan.instance.tangmeatpig();
        Host.Step();
        // Two pig meats open the pig recipe while the cow recipe stays locked; two sheep meats
        // later reverse this.
        Assert.False(Locked(Scene.dialogmeatgrill, "grillpig"));
        Assert.True(Locked(Scene.dialogmeatgrill, "grillcow"));
        Produce(grill, Scene.dialogmeatgrill, "grillpig", () => managerNhaNongSan.instance.grillpig, () => grill.GetComponent<meatgrill>().clickdiamond());
        Make(grill, Scene.dialogmeatgrill, "grillcow");
        Assert.NotNull(GameObject.Find("kdunguyenlieu(Clone)"));
        managerNhaNongSan.instance.tangmeatsheep();
        managerNhaNongSan.instance.tangmeatsheep();
        Host.Step();
        Assert.False(Locked(Scene.dialogmeatgrill, "grillcow"));
        Assert.True(Locked(Scene.dialogmeatgrill, "grillpig"));
        Make(grill, Scene.dialogmeatgrill, "grillpig");
        Host.Run(3);
        Farm.Restart();
        grill = GameObject.Find(grill.name);
        Assert.Equal(2, grill.GetComponent<meatgrill>().id);
        Assert.True(grill.GetComponent<meatgrill>().time > 300);

        PlayerPrefs.SetInt("tongmaynuongmax", 2);
        var other = Place(7, 6);
        managerNhaNongSan.instance.tangmeatpig();
        int meat = managerNhaNongSan.instance.meatpig;
        KeepsAFinishedBatch(grill, other, Scene.dialogmeatgrill, "grillpig", () => grill.GetComponent<meatgrill>().clickdiamond(), () => managerNhaNongSan.instance.grillpig);
        // Dropping the pig recipe onto the grill while its batch waits spends no pig meat.
        Assert.Equal(meat, managerNhaNongSan.instance.meatpig);
    }

    [Fact]
    public void ThePizzaOvenNeedsWhatEachRecipeSpends()
    {
        Farm.NewFarm();
        Rich();
        var oven = Place(8);
        Make(oven, Scene.dialogPizza, "pizza1");
        Assert.NotNull(GameObject.Find("kdunguyenlieu(Clone)"));
        // Without ingredients, pizza1 raises the notice and no timer starts.
        Assert.Equal(0, oven.GetComponent<PizzaHouse>().time);

        for (int k = 0; k < 2; k++) { managerNhaNongSan.instance.tangot(); managerNhaNongSan.instance.tangrau(); }
        Host.Step();
        Assert.False(Scene.dialogPizza.transform.GetChild(4).gameObject.activeSelf);
        Produce(oven, Scene.dialogPizza, "pizza1", () => managerNhaNongSan.instance.pizza1, () => oven.GetComponent<PizzaHouse>().clickdiamond());
        // The pizza1 batch spent both the two ot and the two rau.
        Assert.Equal(0, managerNhaNongSan.instance.ot);
        Assert.Equal(0, managerNhaNongSan.instance.rau);
        Make(oven, Scene.dialogPizza, "pizza2");
        Assert.Equal(0, oven.GetComponent<PizzaHouse>().time);
        for (int k = 0; k < 2; k++) { managerNhaNongSan.instance.tangot(); managerNhaNongSan.instance.tangrau(); }
        Host.Step();
        Make(oven, Scene.dialogPizza, "pizza1");
        // With fresh ingredients pizza1 starts again and the busy marker shows.
        Assert.True(oven.transform.GetChild(3).gameObject.activeSelf);
        Farm.NoErrors();
    }
}

/// <summary>Dialogs closed by a press elsewhere; the flying icons; sorting orders.</summary>
public class DialogTests
{
    /// <summary>
    /// A point on the ground that hits nothing, used for presses that should close things.
    /// </summary>
    static Vector3 Nothing { get { return new Vector3(0, -7, 0); } }

    [Fact]
    public void APressElsewhereClosesTheDialogsAndTheShopButNotAPressOnAShopRow()
    {
        Farm.NewFarm();
        var dialogs = new[] { Scene.dialogmayXay, Scene.dialogMilk, Scene.dialogPizza, Scene.dialogHoney, Scene.dialogSugarFactory,
            Scene.dialogmeatgrill, Scene.dialogBake, Scene.hatgiong, Scene.Liem, GameObject.Find("dialoggaan"), Scene.toolDialogs[0] };
        var shop = Scene.shop;
        // Camera control is cleared first so that the close-by-press can be seen giving it back.
        TouchCamera.instance.cam = false;
        Farm.Press(Scene.shopNongSan.transform.GetChild(0).GetChild(1).gameObject);
        Host.Run(1);
        // Pressing a seed-shop row for a second does not close the shop.
        Assert.False(shop.GetComponent<Animator>().GetBool("animra"));
        foreach (var d in dialogs) d.transform.localScale = Vector3.one;
        // A single tap on empty ground zeroes the scale of every listed dialog and flags the
        // shop's animator "animra". After one second both shop panels are inactive.
        Host.Tap(Nothing);
        foreach (var d in dialogs) Assert.Equal(Vector3.zero, d.transform.localScale);
        Assert.True(shop.GetComponent<Animator>().GetBool("animra"));
        Host.Run(1);
        Assert.False(Scene.shopHouse.activeInHierarchy);
        Assert.False(Scene.shopNongSan.activeInHierarchy);
        Assert.True(TouchCamera.instance.cam);
    }

    [Fact]
    public void FlyingIconsReachTheirTargetAndVanish()
    {
        Farm.NewFarm();
        // The flying-icon prefabs come from the bakery, the mill, a plot and the star.
        var toStore = Object.Instantiate(Scene.houses[2].GetComponent<ClickBakeHouse>().spBake, Vector3.zero, Quaternion.identity);
        var toWarehouse = Object.Instantiate(Scene.houses[1].GetComponent<mayxay>().spmayxay, Vector3.zero, Quaternion.identity);
        var seeds = Object.Instantiate(Scene.plots[0].GetComponent<trongNongSan>().hieuunghg, Vector3.zero, Quaternion.identity);
        var star = Object.Instantiate(Scene.star, Vector3.zero, Quaternion.identity);
        Host.Run(0.3f, 0.1f);
        // Unity's object bool is true while the object lives; after 0.3 seconds the icons are
        // still alive and have moved.
        Assert.True(toStore);
        Assert.NotEqual(Vector3.zero, toStore.transform.position);
        Host.Run(3, 0.1f);
        // After three more seconds all four have destroyed themselves, so each converts to false.
        Assert.False(star);
        Assert.False(toStore);
        Assert.False(toWarehouse);
        Assert.False(seeds);
    }

    [Fact]
    public void SortingOrdersFollowTheHeightOnTheGround()
    {
        Farm.NewFarm();
        KinhNghiem.instance.tangexp(5000);
        Gold.instance.tangvang(10000);
        var low = BuildingTests.Place(1, 2, -5);
        var high = BuildingTests.Place(2, 6, 3);
        int y = (int)(low.transform.position.y * 100);
        // A building at y = -4.68 gets 468 + 1800 = 2268.
        Assert.Equal(System.Math.Abs(y) + 1800, low.GetComponent<SpriteRenderer>().sortingOrder);
        // At y = 3 the snap gives 2.6, so the order is 1800 - 260 = 1540.
        Assert.Equal(1800 - (int)(high.transform.position.y * 100), high.GetComponent<SpriteRenderer>().sortingOrder);
        // The first child draws one order above its parent.
        Assert.Equal(low.GetComponent<SpriteRenderer>().sortingOrder + 1, low.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder);
    }
}
