using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Animals: the shop, coops, buying, feeding and collecting; the warehouse.</summary>
public class AnimalTests
{
    /// <summary>
    /// Row i is child i + 1 of the list, so child 0 of the list is not a row. For example,
    /// ShopRow(6) is GetChild(7). Ids 0 to 4 are the animals used by FeedAndCollect, and 6 to 9 are
    /// the coops placed in these tests.
    /// </summary>
    static Transform ShopRow(int i) { return Scene.shopAnimal.transform.GetChild(0).GetChild(i + 1); }

    /// <summary>
    /// Open ground at (2, -5), the same point PlaceCoop uses by default and where the restarted cow
    /// coop is expected to stand.
    /// </summary>
    static Vector3 Ground { get { return new Vector3(2, -5, 0); } }

    /// <summary>Drags an animal token from its shop row and lets it go over the pen.</summary>
    static void BuyAnimal(int id, GameObject pen)
    {
        Farm.Drag(ShopRow(id).gameObject, Farm.At(pen));
    }

    /// <summary>Taps the pen away from its animals, so that its feed dialog comes onto it.</summary>
    static void TapPen(GameObject pen) { Host.Tap(Farm.At(pen) + new Vector3(0, 1f, 0)); }

    /// <summary>Drags the feed dialog's food (0) or basket (1) onto the animal.</summary>
    static void Give(string dialog, int what, GameObject animal)
    {
        Farm.Drag(GameObject.Find(dialog).transform.GetChild(what).gameObject, Farm.At(animal));
    }

    static GameObject PlaceCoop(int id, float x = 2)
    {
        // Experience 4000 is above the 550 and 1370 used below to unlock the cow and duck coops.
        // The 1000 gold covers the price, so a fresh farm (0 gold) ends at 850 after the 150 cow
        // coop.
        PlayerPrefs.SetInt("kinhnghiem", 4000);
        Gold.instance.tangvang(1000);
        Farm.Drag(ShopRow(id).gameObject, new Vector3(x, -5, 0));
        // The coop is found by the "(Clone)" name that Instantiate gives the copy, so this returns
        // null when nothing was placed.
        return GameObject.Find(Scene.coops[id].name + "(Clone)");
    }

    [Fact]
    public void TheAnimalShopListsTenRowsWithPricesLocksAndOwnedCoops()
    {
        Farm.NewFarm();
        // Eleven children means the ten shop rows plus the non-row child 0.
        Assert.Equal(11, Farm.Count(Scene.shopAnimal.transform.GetChild(0)));
        Assert.Equal("20", ShopRow(0).GetChild(4).GetComponent<Text>().text);
        Assert.Equal("60", ShopRow(4).GetChild(4).GetComponent<Text>().text);
        Assert.Equal("1/1", ShopRow(5).GetChild(6).GetComponent<Text>().text);
        Farm.Vietnamese();
        PlayerPrefs.SetInt("damuabo", 1);
        PlayerPrefs.SetInt("kinhnghiem", 550);
        // The restart rebuilds the rows, so they show the Vietnamese texts, cow coop ownership
        // from damuabo and the lock text for experience 550.
        Farm.Restart();
        Assert.Equal("Chuồng bò", ShopRow(6).GetChild(2).GetComponent<Text>().text);
        Assert.Equal("150", ShopRow(6).GetChild(4).GetComponent<Text>().text);
        Assert.Equal("1/1", ShopRow(6).GetChild(6).GetComponent<Text>().text);
        Assert.Equal("Mở khóa ở cấp độ 9", ShopRow(4).GetChild(3).GetComponent<Text>().text);
    }

    [Fact]
    public void PlacingACoopChargesSavesAndComesBackAfterARestart()
    {
        Farm.NewFarm();
        var coop = PlaceCoop(6);
        Assert.NotNull(coop);
        // 1000 added by PlaceCoop minus the cow coop's 150 gives 850.
        Assert.Equal(850, Gold.instance.tongvang);
        Assert.True(PlayerPrefs.HasKey("damuabo"));
        Assert.Equal(6, PlayerPrefs.GetInt("idchuong60"));
        Assert.Equal(2f, PlayerPrefs.GetFloat("xchuong60"));
        Assert.Equal(1, PlayerPrefs.GetInt("demchuong"));
        Assert.Equal(6, coop.GetComponent<Dichuyenchuong>().i);
        Assert.Equal(0, coop.GetComponent<Dichuyenchuong>().j);
        Assert.Null(coop.GetComponent<Rigidbody2D>());
        Farm.NoErrors();

        Farm.Restart();
        var again = GameObject.Find("cow coop(Clone)");
        Assert.Equal(new Vector3(2, -5, 0), again.transform.position);
        Assert.Equal(6, again.GetComponent<Dichuyenchuong>().i);

        // The swipe starts one unit above the coop and moves 1.5 to the right, so x goes from 2 to
        // 3.5. The new x is saved under xchuong60 and used again after the restart.
        Farm.Swipe(Farm.At(again) + new Vector3(0, 1, 0), Farm.At(again) + new Vector3(1.5f, 1, 0));
        Assert.Equal(3.5f, PlayerPrefs.GetFloat("xchuong60"), 3);
        Farm.Restart();
        Assert.Equal(3.5f, GameObject.Find("cow coop(Clone)").transform.position.x, 3);
    }

    [Fact]
    public void ACoopLetGoOverABuildingOrTheShopIsNotPlacedNorCharged()
    {
        Farm.NewFarm();
        PlayerPrefs.SetInt("kinhnghiem", 4000);
        Gold.instance.tangvang(1000);
        // The duck coop row is let go over the chicken pen, so nothing is placed and the 1000 gold
        // is untouched.
        Farm.Drag(ShopRow(7).gameObject, Farm.At(Scene.chickenFarm));
        Host.Step();
        Assert.Null(GameObject.Find("duck coop(Clone)"));
        Assert.Equal(1000, Gold.instance.tongvang);
        Assert.False(PlayerPrefs.HasKey("damuavit"));

        var row = ShopRow(7).gameObject;
        // Manual press, move and release: the move passes null as the third argument, and the
        // release passes the row again. After this sequence no coop is bought either.
        Host.Pointer(Farm.At(row), true, row); Host.Step();
        Host.Pointer(Ground, true, null); Host.Step();
        Host.Pointer(Ground, false, row); Host.Step();
        Host.Step();
        Assert.Null(GameObject.Find("duck coop(Clone)"));
        Assert.False(PlayerPrefs.HasKey("damuavit"));
    }

    [Fact]
    public void ACoopFromItsUnlockIsBoughtButALockedOrUnpaidOneCostsNothingAndDoesNotComeBack()
    {
        Farm.NewFarm();
        // 549 is one below the 550 that the next step shows unlocks the cow coop, so this drop
        // neither charges nor saves damuabo.
        PlayerPrefs.SetInt("kinhnghiem", 549);
        Host.Step();
        Gold.instance.tangvang(1000);
        int gold = Gold.instance.tongvang;
        Farm.Drag(ShopRow(6).gameObject, Ground);
        Host.Step();
        Assert.Equal(gold, Gold.instance.tongvang);
        Assert.False(PlayerPrefs.HasKey("damuabo"));

        PlayerPrefs.SetInt("kinhnghiem", 550);
        Host.Step();
        gold = Gold.instance.tongvang;
        Farm.Drag(ShopRow(6).gameObject, Ground);
        Host.Step();
        Assert.Equal(gold - 150, Gold.instance.tongvang);
        Assert.NotNull(GameObject.Find("cow coop(Clone)"));

        PlayerPrefs.SetInt("kinhnghiem", 1370);
        Host.Step();
        // This leaves exactly 100 gold, too little for the duck coop, so the drop leaves gold at
        // 100 and places nothing.
        Gold.instance.giamvang(Gold.instance.tongvang - 100);
        Farm.Drag(ShopRow(7).gameObject, new Vector3(6, -5, 0));
        Host.Step();
        Assert.Equal(100, Gold.instance.tongvang);
        Assert.Null(GameObject.Find("duck coop(Clone)"));
        Farm.Restart();
        Assert.Null(GameObject.Find("duck coop(Clone)"));
        Assert.NotNull(GameObject.Find("cow coop(Clone)"));
        // Pressing the duck row and dragging the cow coop row (row 5, already shown as 1/1) must
        // log no error.
        Farm.Press(ShopRow(7).gameObject);
        Farm.Drag(ShopRow(5).gameObject, Ground);
        Farm.NoErrors();
    }

    [Fact]
    public void BuyingAnAnimalIntoItsPenShowsTheNextOneUpToFour()
    {
        Farm.NewFarm();
        Gold.instance.tangvang(100);
        var pen = Scene.chickenFarm;
        BuyAnimal(0, pen);
        // A hen costs 20, so 100 becomes 80.
        Assert.Equal(80, Gold.instance.tongvang);
        Assert.True(pen.transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("tongga"));
        for (int k = 0; k < 4; k++) BuyAnimal(0, pen);
        // Five purchases in all, but gold is 100 − 4 × 20 = 20. The fifth is not charged, and only
        // children 0 to 3 show. tongga reads 0 with one hen and 3 with four.
        Assert.Equal(20, Gold.instance.tongvang);
        Assert.True(pen.transform.GetChild(3).gameObject.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("tongga"));
    }

    [Fact]
    public void AfterARestartTheNextCowBoughtIsANewOne()
    {
        Farm.NewFarm();
        var pen = PlaceCoop(6);
        BuyAnimal(1, pen);
        // 850 after the coop minus a 30 cow gives 820, and the next cow after the restart gives
        // 790.
        Assert.Equal(820, Gold.instance.tongvang);
        Farm.Restart();
        pen = GameObject.Find("cow coop(Clone)");
        Assert.True(pen.transform.GetChild(0).gameObject.activeSelf);
        BuyAnimal(1, pen);
        Assert.Equal(790, Gold.instance.tongvang);
        Assert.True(pen.transform.GetChild(1).gameObject.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("tongbo"));
    }

    /// <summary>Feeding, the time dialog, collecting, the diamond and resuming, on one kind.</summary>
    static void FeedAndCollect<T>(GameObject pen, int id, string dialog, string timeKey, int eat, string full, System.Func<int> stock) where T : MonoBehaviour
    {
        Gold.instance.tangvang(200);
        BuyAnimal(id, pen);
        BuyAnimal(id, pen);
        var first = pen.transform.GetChild(0).gameObject;
        var second = pen.transform.GetChild(1).gameObject;
        // dynamic lets the same code read time, dialogtime and clickdiamond on whichever animal
        // type T is.
        dynamic a = first.GetComponent<T>();
        Assert.Equal("standing", first.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName);

        Farm.Tap(Scene.house);
        // Tapping the house leaves camera movement on, unlike opening the warehouse below.
        Assert.True(TouchCamera.instance.cam);
        TapPen(pen);
        Assert.Equal(Vector3.one, GameObject.Find(dialog).transform.localScale);
        Assert.Equal(pen.transform.position.x, GameObject.Find(dialog).transform.position.x);

        Give(dialog, 0, first);
        Assert.Equal("eating", first.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName);
        // eat is the timer value right after feeding: 100 for hens and 200 for the other kinds.
        Assert.Equal(eat, (int)a.time);
        Give(dialog, 0, second);
        Assert.Equal("eating", second.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName);
        Host.Run(3);
        // The feed time is saved per animal under timeKey plus the animal's name, and collecting
        // removes it again.
        Assert.True(PlayerPrefs.HasKey(timeKey + first.name));

        Farm.Tap(first);
        Assert.True(((GameObject)a.dialogtime).activeSelf);
        Host.Run(2);
        Assert.False(((GameObject)a.dialogtime).activeSelf);

        Farm.Restart();
        pen = GameObject.Find(pen.name);
        first = pen.transform.GetChild(0).gameObject;
        a = first.GetComponent<T>();
        Assert.Equal("eating", first.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName);
        // Host.Run(3) and Host.Run(2) have already passed, so a hen's 100 should read near 95. The
        // window of 94 to 97 allows for slack around the restart.
        Assert.InRange((int)a.time, eat - 6, eat - 3);

        Gold.instance.tangkimcuong(1);
        a.clickdiamond();
        Host.Run(2);
        Assert.Equal(full, first.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName);
        // Child 6 of the pen appears once an animal is ready to collect, and it is hidden again
        // one Step after collecting.
        Assert.True(pen.transform.GetChild(6).gameObject.activeSelf);

        int before = stock();
        TapPen(pen);
        Give(dialog, 1, first);
        Assert.Equal(before + 1, stock());
        Assert.Equal("standing", first.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName);
        Assert.False(PlayerPrefs.HasKey(timeKey + first.name));
        Host.Step();
        Assert.False(pen.transform.GetChild(6).gameObject.activeSelf);
        // Experience started at 4000, from PlaceCoop or the hen test, so collecting has to raise
        // it.
        Assert.True(PlayerPrefs.GetInt("kinhnghiem") > 4000);
    }

    [Fact]
    public void HensAreFedLayEggsAndGoOnAfterARestart()
    {
        Farm.NewFarm();
        PlayerPrefs.SetInt("kinhnghiem", 4000);
        FeedAndCollect<ConGa>(Scene.chickenFarm, 0, "dialoggaan", "timega", 100, "egging", () => managerNhaNongSan.instance.egg);
        // After the two feeds, foodchicken is saved as 3.
        Assert.Equal(3, PlayerPrefs.GetInt("foodchicken"));
    }

    [Fact]
    public void CowsGiveMilkCollectedWithTheBucket()
    {
        Farm.NewFarm();
        FeedAndCollect<ConBo>(PlaceCoop(6), 1, "dialogboan", "timebo", 200, "moving", () => managerNhaNongSan.instance.thungsua);
    }

    [Fact]
    public void DucksAreFedAndGiveDuckMeat()
    {
        Farm.NewFarm();
        FeedAndCollect<ConVit>(PlaceCoop(7), 2, "dialogvitan", "timevit", 200, "full", () => managerNhaNongSan.instance.meatduck);
        Assert.Equal(3, PlayerPrefs.GetInt("foodduck"));
    }

    [Fact]
    public void PigsAndSheepGiveMeat()
    {
        Farm.NewFarm();
        FeedAndCollect<ConHeo>(PlaceCoop(8), 3, "dialogheoan", "timeheo", 200, "full", () => managerNhaNongSan.instance.meatpig);
        // The sheep coop goes to x = 6, apart from the pig coop already placed at x = 2 in the
        // same test.
        FeedAndCollect<ConCuu>(PlaceCoop(9, 6), 4, "dialogcuuan", "timecuu", 200, "full", () => managerNhaNongSan.instance.meatsheep);
    }

    [Fact]
    public void WithoutFoodAnAnimalIsNotFedAndAFullStorehouseCollectsNothing()
    {
        Farm.NewFarm();
        Gold.instance.tangvang(20);
        BuyAnimal(0, Scene.chickenFarm);
        var hen = Scene.chickenFarm.transform.GetChild(0).gameObject;
        // With no chicken food, the hen stays standing and the kduta notice shows, in English and
        // then in Vietnamese.
        managerWareHouse.instance.foodchicken = 0;
        TapPen(Scene.chickenFarm);
        Give("dialoggaan", 0, hen);
        Assert.Equal("standing", hen.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName);
        Farm.Notice("kduta", "Not enough foods!");
        Farm.Vietnamese();
        TapPen(Scene.chickenFarm);
        Give("dialoggaan", 0, hen);
        Farm.Notice("kduta", "Không đủ thức ăn!");

        managerWareHouse.instance.foodchicken = 1;
        TapPen(Scene.chickenFarm);
        Give("dialoggaan", 0, hen);
        Gold.instance.tangkimcuong(1);
        hen.GetComponent<ConGa>().clickdiamond();
        Host.Run(2);
        // With tongnongsan set to 0, the basket adds no egg and the hen keeps egging. This is the
        // case the test name calls a full storehouse.
        PlayerPrefs.SetInt("tongnongsan", 0);
        TapPen(Scene.chickenFarm);
        Give("dialoggaan", 1, hen);
        Assert.Equal(0, managerNhaNongSan.instance.egg);
        Assert.Equal("egging", hen.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName);
    }
}

/// <summary>The warehouse: tools, feeds, flour and sugar; its list, opening it and the upgrade.</summary>
public class WarehouseTests
{
    [Fact]
    public void StockIsSavedListedAndSheepFoodRunsOutLikeTheOtherFeeds()
    {
        Farm.NewFarm();
        var w = managerWareHouse.instance;
        for (int k = 0; k < 5; k++) w.trufoodsheep();
        Host.Run(2);
        Assert.Equal(0, w.foodsheep);
        Assert.Equal(0, PlayerPrefs.GetInt("foodsheep"));
        // tong is the sum of the stock values: 3+2+3+3, six fives, and the emptied sheep food
        // gives 41.
        Assert.Equal(3 + 2 + 3 + 3 + 5 + 5 + 5 + 5 + 5 + 5 + 0, w.tong);

        var list = Scene.dialogWarehouse.transform.GetChild(1);
        Assert.Equal(18, Farm.Count(list));
        Assert.Equal("axe", list.GetChild(1).name);
        Assert.Equal("foodsheep", list.GetChild(17).name);
        Assert.Equal("0", list.GetChild(17).GetChild(1).GetComponent<Text>().text);
        // Rows are looked up by index (1 is axe, 17 is foodsheep) and by name for lua. Child 1 of
        // each row holds the shown count.
        Assert.Equal("10", Farm.Child(list, "lua").GetChild(1).GetComponent<Text>().text);

        Farm.Tap(Scene.nhaKho);
        Assert.Equal(Vector3.one, Scene.dialogWarehouse.transform.localScale);
        Assert.Equal(Vector3.one, Scene.nenden.transform.localScale);
        // Opening the warehouse shows the dialog and the dark backdrop nenden at scale one and
        // turns camera movement off.
        Assert.False(TouchCamera.instance.cam);
    }

    [Fact]
    public void UpgradingTheWarehouseCostsThreeHundredGoldOnce()
    {
        Farm.NewFarm();
        var fill = Scene.dialogWarehouse.GetComponent<sliderWareHouse>();
        Farm.Tap(Scene.nhaKho);
        fill.btnupgrade();
        Assert.True(fill.dialogupgrade.activeSelf);
        // btnupgrade hides the warehouse dialog by scaling it to zero and shows the upgrade dialog
        // with its slider.
        Assert.Equal(Vector3.zero, Scene.dialogWarehouse.transform.localScale);
        Assert.Equal(Vector3.one, fill.slider.transform.localScale);
        fill.nangcap();
        // With 0 gold the upgrade shows thieutien and leaves tongkho at 500. With 300 gold it
        // doubles to 1000 and spends all 300.
        Assert.True(fill.thieutien.activeSelf);
        Assert.Equal(500, PlayerPrefs.GetInt("tongkho"));
        Gold.instance.tangvang(300);
        fill.nangcap();
        Assert.Equal(1000, PlayerPrefs.GetInt("tongkho"));
        Assert.Equal(0, Gold.instance.tongvang);
        fill.nangcap();
        // A second upgrade is refused and shows maxcap. tat then hides the backdrop and turns
        // camera movement back on.
        Assert.True(fill.maxcap.activeSelf);
        fill.tat();
        Assert.Equal(Vector3.zero, Scene.nenden.transform.localScale);
        Assert.True(TouchCamera.instance.cam);
    }
}
