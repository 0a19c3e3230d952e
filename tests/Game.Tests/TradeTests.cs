/*
 * Plays the trading side of the farm through the same Farm helpers: the order board and its truck,
 * the market and the trading market with their level lock, the tree shop, fruit-tree planting, and
 * the forest with its tools. Good and InStock read the order dialog's list, where each good is a
 * child and that child's fifth child is at full scale when the good is in stock. Several tests
 * restart the farm to check that a shipment, a planted tree or a cleared forest is kept in
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Orders and the truck, the market, the trading market, fruit trees and the forest.</summary>
public class TradeTests
{
    static GameObject Good(int id) { return Scene.dialogdonhang.transform.GetChild(0).GetChild(id).gameObject; }

    static bool InStock(int id) { return Good(id).transform.GetChild(4).localScale == Vector3.one; }

    [Fact]
    public void TheOrderBoardOpensItsListAndMarksWhatIsInStock()
    {
        Farm.NewFarm();
        Host.Step();
        // The board's marker stays hidden until a good is in stock.
        Assert.False(Scene.Broad.transform.GetChild(0).gameObject.activeSelf);
        managerNhaNongSan.instance.tangngo();
        Host.Step();
        Assert.True(Scene.Broad.transform.GetChild(0).gameObject.activeSelf);

        Farm.Tap(Scene.Broad);
        Assert.True(Scene.dialogdonhang.activeSelf);
        Assert.False(TouchCamera.instance.cam);
        Host.Step();
        // The list is filled one frame after the dialog opens, with 35 entries.
        Assert.Equal(35, Farm.Count(Scene.dialogdonhang.transform.GetChild(0)));
        Assert.True(InStock(1));
        Assert.False(InStock(0));

        Scene.dialogdonhang.SetActive(false);
        managerNhaNongSan.instance.tanglua();
        Farm.Tap(Scene.Broad);
        // Reopening the board with a tap refreshes the in-stock marks.
        Assert.True(InStock(0));
    }

    [Fact]
    public void AGoodIsShippedByTruckAndPaidWhenItComesBack()
    {
        Farm.NewFarm();
        managerNhaNongSan.instance.tanglua();
        managerNhaNongSan.instance.tanglua();
        Farm.Tap(Scene.Broad);
        Host.Step();
        Farm.Press(Good(1));
        // A good with none in stock does not open the details.
        Assert.Equal(Vector3.zero, Scene.chitietdonhang.transform.localScale);

        Farm.Press(Good(0));
        Assert.Equal(Vector3.one, Scene.chitietdonhang.transform.localScale);
        Assert.False(Scene.dialogdonhang.activeSelf);
        Assert.Equal("nongSan0", Scene.chitietdonhang.transform.GetChild(0).GetComponent<Image>().sprite.name);
        Assert.Equal(4, PlayerPrefs.GetInt("soluongmax"));
        var ship = Scene.chitietdonhang.GetComponent<chuyenHang>();
        for (int k = 0; k < 5; k++) ship.btntang();
        // Five presses stop at the maximum of 4. The total is "80", so each unit pays 20.
        Assert.Equal(4, PlayerPrefs.GetInt("soluong"));
        Assert.Equal("80", ship.thanhTien.text);
        ship.btngiam();
        Assert.Equal("3", ship.soLuong.text);
        Assert.Equal("60", ship.thanhTien.text);
        for (int k = 0; k < 5; k++) ship.btngiam();
        // Decreasing stops at 1 and never reaches 0.
        Assert.Equal(1, PlayerPrefs.GetInt("soluong"));
        ship.btntang();
        ship.btntang();

        ship.btnchuyenhang();
        Assert.Equal(1, managerNhaNongSan.instance.lua);
        Assert.Equal(1, PlayerPrefs.GetInt("lua"));
        // The loaded truck shows at once, and the details cannot be opened while it is away.
        Assert.True(Scene.xecohang.activeSelf);
        Scene.dialogdonhang.SetActive(true);
        Farm.Press(Good(0));
        Assert.Equal(Vector3.zero, Scene.chitietdonhang.transform.localScale);
        Host.Run(8);
        Assert.True(Scene.xecotien.activeSelf);
        Host.Run(8);
        Assert.True(Scene.xekhong.activeSelf);
        // After 8 s the truck returns with the money, and 8 s later it is back empty. It pays 3 ×
        // 20 = 60 and adds 5 experience.
        Assert.Equal(60, Gold.instance.tongvang);
        Assert.Equal(5, PlayerPrefs.GetInt("kinhnghiem"));
        Farm.Press(Good(0));
        Assert.Equal(Vector3.one, Scene.chitietdonhang.transform.localScale);

        // Closed while the truck is away: it goes on at the next start, and the board opened
        // meanwhile for the first time picks nothing until the truck is back.
        ship.btnchuyenhang();
        managerNhaNongSan.instance.tangngo();
        Host.Run(4);
        Farm.Restart();
        Assert.True(Scene.xecohang.activeSelf);
        Farm.Tap(Scene.Broad);
        Host.Step();
        Farm.Press(Good(1));
        Assert.Equal(Vector3.zero, Scene.chitietdonhang.transform.localScale);
        // Sixteen seconds is a whole 8 + 8 round trip. The second shipment pays another 20 and
        // adds another 5 experience.
        Host.Run(16);
        Assert.True(Scene.xekhong.activeSelf);
        Assert.Equal(80, Gold.instance.tongvang);
        Assert.Equal(10, PlayerPrefs.GetInt("kinhnghiem"));
    }

    [Fact]
    public void TheMarketsOpenFromExperience250AndShowTheirLockOtherwise()
    {
        // The Vietnamese farm is checked only for the lock text, and then a new English farm
        // replaces it.
        Farm.NewFarm(vietnamese: true);
        Farm.Tap(Scene.tradingMarket);
        Assert.Equal("Chợ giao dịch được mở ở cấp độ 3", Scene.tradingMarket.GetComponent<showtradeMarket>().dialoghien.transform.GetChild(0).GetComponent<Text>().text);

        Farm.NewFarm();
        Farm.Tap(Scene.market);
        var locked = Scene.market.GetComponent<marketScripts>().dialoghien;
        Assert.True(locked.activeSelf);
        Assert.Equal("market is opened at level 3", locked.transform.GetChild(0).GetComponent<Text>().text);
        // The lock notice hides itself within 2 s.
        Host.Run(2);
        Assert.False(locked.activeSelf);
        Farm.Tap(Scene.tradingMarket);
        Assert.True(Scene.tradingMarket.GetComponent<showtradeMarket>().dialoghien.activeSelf);

        // 250 experience is the level 3 total, which unlocks both markets and swaps the market's
        // sprite.
        KinhNghiem.instance.tangexp(250);
        Farm.Tap(Scene.market);
        Assert.Equal(Vector3.one, Scene.dialogMarket.transform.localScale);
        Assert.Equal("full", Scene.market.GetComponent<SpriteRenderer>().sprite.name);
        Farm.Tap(Scene.tradingMarket);
        Assert.Equal(Vector3.one, Scene.dialogTrade.transform.localScale);
        Assert.False(TouchCamera.instance.cam);
    }

    [Fact]
    public void ToolsAreBoughtAtTheMarketWithGold()
    {
        Farm.NewFarm();
        Gold.instance.tangvang(300);
        Farm.Press(Scene.dialogMarket.transform.GetChild(1).gameObject);
        // The item costs 250, so 300 leaves 50, and the purchase notice appears.
        Assert.Equal(50, Gold.instance.tongvang);
        Assert.Equal(3, managerWareHouse.instance.bom);
        Assert.Equal(3, PlayerPrefs.GetInt("bom"));
        Assert.NotNull(GameObject.Find("mua(Clone)"));
        Farm.Press(Scene.dialogMarket.transform.GetChild(0).gameObject);
        // With 50 gold the first item is not bought. Nothing changes and the not-enough-gold
        // notice appears.
        Assert.Equal(50, Gold.instance.tongvang);
        Assert.Equal(3, managerWareHouse.instance.riu);
        Assert.NotNull(GameObject.Find("kdutien(Clone)"));
    }

    [Fact]
    public void TradingTwoGoodsGivesTheOfferedItemAndCoolsDown()
    {
        Farm.NewFarm();
        var trade = Scene.tradeButton.GetComponent<tradingitem>();
        trade.trade();
        // With nothing to trade, no cooldown starts and nothing is added.
        Assert.Equal(0, timeTrade.instance.timelive);
        Assert.Equal(0, managerNhaNongSan.instance.tong);

        var buttons = Scene.dialogTrade.GetComponent<buttonTrade>();
        buttons.btnnext();
        Assert.True(buttons.meatgrill.activeSelf);
        buttons.btnnext2();
        Assert.True(buttons.milk.activeSelf);
        buttons.btnpre2();
        buttons.btnpre();
        Assert.True(buttons.bake.activeSelf);

        for (int k = 0; k < 3; k++) managerNhaNongSan.instance.tangcookies();
        Host.Step();
        Farm.Press(buttons.bake.transform.GetChild(5).gameObject);
        // Pressing the offer while it can be paid records its id 5.
        Assert.Equal(5, PlayerPrefs.GetInt("setid"));
        int offered = PlayerPrefs.GetInt("index");
        trade.trade();
        // The trade takes two cookies (3 to 1), adds one of the six listed goods, and starts a 120
        // s cooldown.
        Assert.Equal(1, managerNhaNongSan.instance.cookies);
        Assert.Equal(1, PlayerPrefs.GetInt("cookies"));
        Assert.Equal(1, managerNhaNongSan.instance.ot + managerNhaNongSan.instance.rau + managerNhaNongSan.instance.tuongot
            + managerNhaNongSan.instance.nam + managerNhaNongSan.instance.hanh + managerNhaNongSan.instance.tom);
        Assert.Equal(120, timeTrade.instance.timelive);
        Host.Run(2);
        Assert.Equal(Vector3.one, timeTrade.instance.dialogtime.transform.localScale);
        // 118 s are left, which shows as "1" in the minutes field.
        Assert.Equal("1", timeTrade.instance.min.text);
        managerNhaNongSan.instance.tangcookies();
        Farm.Press(buttons.bake.transform.GetChild(5).gameObject);
        // During the cooldown the same press records 100 instead of the offer's id.
        Assert.Equal(100, PlayerPrefs.GetInt("setid"));
        Host.Run(120);
        Assert.Equal(Vector3.zero, timeTrade.instance.dialogtime.transform.localScale);
    }

    [Fact]
    public void ATreeAtExactlyItsPriceIsPlantedAndALockedOneCostsNothing()
    {
        Farm.NewFarm();
        PlayerPrefs.SetInt("kinhnghiem", 600);
        Host.Step();
        // Gold is cut to exactly 400 before the drags.
        Gold.instance.giamvang(Gold.instance.tongvang - 400);
        var list = Scene.shopTree.transform.GetChild(0);
        Farm.Drag(list.GetChild(3).gameObject, new Vector3(6, -5, 0));
        Host.Step();
        Assert.Equal(400, Gold.instance.tongvang);
        // The 300 tree is not planted and nothing is paid, even though 400 would cover it.
        Assert.Equal(0, PlayerPrefs.GetInt("dem"));

        Gold.instance.giamvang(200);
        Farm.Drag(list.GetChild(2).gameObject, new Vector3(6, -5, 0));
        Host.Step();
        // 200 gold buys the 200 tree exactly, leaving 0.
        Assert.Equal(0, Gold.instance.tongvang);
        Assert.Equal(1, PlayerPrefs.GetInt("idcayanqua10"));
        Farm.Restart();
        Assert.NotNull(GameObject.Find("cay0"));
        Farm.Press(Scene.shopTree.transform.GetChild(0).GetChild(1).gameObject);
        // Pressing the apple entry after the restart must log nothing to standard error.
        Farm.NoErrors();
    }

    [Fact]
    public void TheTreeShopListsApplePeachAndPear()
    {
        Farm.NewFarm(vietnamese: true);
        var list = Scene.shopTree.transform.GetChild(0);
        Assert.Equal("Cây táo", list.GetChild(1).GetChild(2).GetComponent<Text>().text);
        Assert.Equal("100", list.GetChild(1).GetChild(4).GetComponent<Text>().text);
        Assert.Equal("200", list.GetChild(2).GetChild(4).GetComponent<Text>().text);
        Assert.Equal("300", list.GetChild(3).GetChild(4).GetComponent<Text>().text);
        Assert.Equal("Mở ở cấp độ 2", list.GetChild(1).GetChild(3).GetComponent<Text>().text);
    }

    [Fact]
    public void AFruitTreeIsPlantedWhereItIsLetGoUnlessItOverlapsOrGoldIsShort()
    {
        Farm.NewFarm();
        // Reaching level 2 pays 500, so gold becomes 650.
        KinhNghiem.instance.tangexp(100);
        Gold.instance.tangvang(150);
        var apple = Scene.shopTree.transform.GetChild(0).GetChild(1).gameObject;
        Farm.Drag(apple, Farm.At(Scene.chickenFarm));
        Host.Step();
        // Dropping the tree onto the chicken farm plants nothing.
        Assert.Null(GameObject.Find("cay0"));
        Farm.Drag(apple, new Vector3(2, -5, 0));
        Host.Step();
        var tree = GameObject.Find("cay0");
        Assert.Equal(50 + 500, Gold.instance.tongvang);
        // The x position snaps down to a multiple of 0.9: (int)(2 / 0.9) = 2, so x is 1.8.
        Assert.Equal((int)(2 / 0.9f) * 0.9f, tree.transform.position.x, 3);
        Assert.Equal(0, PlayerPrefs.GetInt("idcayanqua00"));
        Assert.Equal(1, PlayerPrefs.GetInt("dem"));
        Assert.NotNull(tree.GetComponent<setOder>());
        Assert.Equal(0, tree.GetComponent<DichuyenCayTrong>().j);

        Gold.instance.giamvang(500);
        Farm.Drag(apple, new Vector3(6, -5, 0));
        // The apple costs 100, so with 50 left the shop shows the not-enough-gold notice and keeps
        // the gold.
        Assert.NotNull(GameObject.Find("kdutien(Clone)"));
        Assert.Equal(50, Gold.instance.tongvang);
    }

    [Fact]
    public void ClearingTheForestTakesATool()
    {
        Farm.NewFarm();
        for (int i = 0; i < 4; i++)
        {
            Farm.Tap(Scene.forest[i]);
            Assert.Equal(Vector3.one, Scene.toolDialogs[i].transform.localScale);
            Farm.Press(Scene.toolDialogs[i]);
            Host.Run(2);
            // A Unity object tests false once destroyed, so each forest piece is gone 2 s after
            // its tool is used.
            Assert.False(Scene.forest[i]);
        }
        // Each of the four clears adds 10 experience, and the count of cleared pieces is saved.
        Assert.Equal(40, PlayerPrefs.GetInt("kinhnghiem"));
        Assert.Equal(1, managerWareHouse.instance.bom);
        Assert.Equal(2, managerWareHouse.instance.riu);
        Assert.Equal(4, PlayerPrefs.GetInt("demcayrung"));
        Farm.Restart();
        Host.Step();
        Assert.Null(GameObject.Find("dato1"));
        Assert.Null(GameObject.Find("caynho1"));

        Farm.NewFarm();
        // Three calls to giamcua leave forest[2]'s tool short, so its missing-item text appears
        // instead of a clear.
        managerWareHouse.instance.giamcua(); managerWareHouse.instance.giamcua(); managerWareHouse.instance.giamcua();
        Farm.Tap(Scene.forest[2]);
        Farm.Press(Scene.toolDialogs[2]);
        var missing = Scene.forest[2].GetComponent<CayNho>().txtthieu;
        Assert.True(missing.activeSelf);
        Host.Run(2);
        Assert.False(missing.activeSelf);
        Assert.True(Scene.forest[2]);

        // The saw's and the axe's effects on the tree that was picked for them.
        Scene.forest[2].GetComponent<CayNho>().acua();
        Farm.Tap(Scene.forest[3]);
        Scene.forest[3].GetComponent<CayNho>().huriu();
        Host.Run(0.2f, 0.1f);
        for (int i = 2; i < 4; i++)
        {
            // For both trees, the tool effect child is shown and the Animator's "chatcay" flag is
            // set.
            Assert.True(Scene.forest[i].transform.GetChild(2).gameObject.activeSelf);
            Assert.True(Scene.forest[i].transform.GetChild(1).GetComponent<Animator>().GetBool("chatcay"));
        }
        TouchCamera.instance.cam = false;
        Vector3 at = Farm.At(Scene.forest[3]);
        // A drag that starts on the tree closes its tool dialog.
        Farm.Swipe(at, at + new Vector3(1, 0, 0));
        Assert.Equal(Vector3.zero, Scene.toolDialogs[3].transform.localScale);
    }

    [Fact]
    public void Test2RemovesItselfOnTheGroundItsIdNames()
    {
        Farm.NewFarm();
        var marker = Scene.Obj("marker");
        marker.transform.position = Scene.forest[3].transform.position;
        // The collider and the rigidbody let the physics contacts reach test2.
        marker.AddComponent<BoxCollider2D>();
        marker.AddComponent<Rigidbody2D>();
        marker.AddComponent<test2>().id = 1;
        Host.Run(1);
        // With id 1 the marker survives on forest[3]'s ground.
        Assert.True(marker);
        marker.GetComponent<test2>().id = 0;
        marker.transform.position = Scene.forest[2].transform.position;
        Host.Run(1);
        Assert.True(marker);
        marker.transform.position = Scene.forest[3].transform.position;
        Host.Run(1);
        // With id 0 it survives on forest[2] but is destroyed once moved onto forest[3].
        Assert.False(marker);
    }
}
