/*
 * Drives crops and the storehouse through the same Farm and Host helpers. Tapping a plot moves the
 * seed dialog onto it, dragging a seed plants it, time ripens it, and dragging the sickle from
 * Liem harvests it into managerNhaNongSan. Plot state is saved in PlayerPrefs under keys ending in
 * the plot number plus one, and is checked across Farm.Restart. SeedShopTests covers prices, locks
 * and buying, and StorehouseTests covers the stock list, the full notice, and the upgrade steps
 * nangcap, nangcap2 and tat on sliderNhaNongSan.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Crops: the seed shop, buying seeds, planting, growing, harvesting; the storehouse.</summary>
public class CropTests
{
    static trongNongSan Plot(int k) { return Scene.plots[k].GetComponent<trongNongSan>(); }

    /// <summary>
    /// Seed buttons start at child 6 of the seed dialog, so seed i is child 6 + i.
    /// </summary>
    static GameObject Seed(int i) { return Scene.hatgiong.transform.GetChild(6 + i).gameObject; }

    /// <summary>Taps the empty plot, then drags the seed out of the seed dialog onto it.</summary>
    static void Plant(int k, int seed)
    {
        // The tap opens the seed dialog over the plot, which must happen before the seed can be
        // dragged.
        Farm.Tap(Scene.plots[k]);
        Farm.Drag(Seed(seed), Farm.At(Scene.plots[k]));
    }

    [Fact]
    public void DraggingASeedOntoAnEmptyPlotPlantsItAndItRipensOnTime()
    {
        Farm.NewFarm();
        Farm.Tap(Scene.plots[0]);
        Assert.Equal(Scene.plots[0].transform.position.x, Scene.hatgiong.transform.position.x);
        Assert.Equal(Vector3.one, Scene.hatgiong.transform.localScale);

        Farm.Drag(Seed(0), Farm.At(Scene.plots[0]));
        // Exactly one plot has gained a sprite.
        Assert.Single(Scene.plots, p => p.GetComponent<trongNongSan>().spr.sprite != null);
        // Seeds drop from the starting 10 to 9, and the count is saved at once.
        Assert.Equal(9, managerHatGiong.instance.lua);
        Assert.Equal(9, PlayerPrefs.GetInt("CountLua"));
        // Plot 0 saves under keys ending "odat1".
        Assert.Equal(0, PlayerPrefs.GetInt("idnongsanodat1"));
        Assert.NotNull(Plot(0).spr.sprite);
        Host.Run(3);
        Assert.True(PlayerPrefs.HasKey("timenongsanodat1"));
        // Three seconds after planting, the growth time left is between 40 and 44.
        Assert.InRange(Plot(0).timeLive, 40, 44);

        Farm.Tap(Scene.plots[0]);
        Assert.True(Plot(0).dialogtime.activeSelf);
        Assert.Equal("0", Plot(0).min.text);
        Host.Run(2);
        Assert.False(Plot(0).dialogtime.activeSelf);

        // Past the growth time, the plot shows the ripe sprite "nongSan40", and a tap opens the
        // sickle over the plot instead of the seeds.
        Host.Run(45);
        Assert.Equal("nongSan40", Plot(0).spr.sprite.name);
        Farm.Tap(Scene.plots[0]);
        Assert.Equal(Vector3.one, Scene.Liem.transform.localScale);
        Assert.Equal(Scene.plots[0].transform.position.x, Scene.Liem.transform.position.x);
    }

    [Fact]
    public void NoSeedOfThatKindPlantsNothing()
    {
        Farm.NewFarm();
        // Seed 1 has no stock, so no sprite appears and no key is saved.
        Plant(1, 1);
        Assert.Null(Plot(1).spr.sprite);
        Assert.False(PlayerPrefs.HasKey("idnongsanodat2"));
    }

    [Fact]
    public void HarvestingARipePlotWithTheSickleFillsTheStorehouse()
    {
        Farm.NewFarm();
        Plant(0, 0);
        Host.Run(50);
        int played = Sound.instance.source.played;
        Farm.Tap(Scene.plots[0]);
        Farm.Press(Scene.Liem.transform.GetChild(0).gameObject);
        Assert.Equal(Vector3.one, Scene.Liem.transform.localScale);
        Farm.Drag(Scene.Liem.transform.GetChild(0).gameObject, Farm.At(Scene.plots[0]));
        // Harvesting stores 3 lua, adds experience, clears the plot and both of its saved keys,
        // and plays one sound.
        Assert.Equal(3, managerNhaNongSan.instance.lua);
        Assert.Equal(3, PlayerPrefs.GetInt("lua"));
        Assert.Equal(6, PlayerPrefs.GetInt("kinhnghiem"));
        Assert.Null(Plot(0).spr.sprite);
        Assert.False(PlayerPrefs.HasKey("idnongsanodat1"));
        Assert.False(PlayerPrefs.HasKey("timenongsanodat1"));
        Assert.Equal(played + 1, Sound.instance.source.played);
    }

    [Fact]
    public void AFullStorehouseHarvestsNothing()
    {
        Farm.NewFarm();
        Plant(0, 0);
        Host.Run(50);
        // A capacity of 0 makes the storehouse full, so the harvest is refused and the ripe crop
        // stays.
        PlayerPrefs.SetInt("tongnongsan", 0);
        Farm.Tap(Scene.plots[0]);
        Farm.Drag(Scene.Liem.transform.GetChild(0).gameObject, Farm.At(Scene.plots[0]));
        Assert.Equal(0, managerNhaNongSan.instance.lua);
        Assert.NotNull(Plot(0).spr.sprite);
    }

    [Fact]
    public void ADiamondFinishesACropAndWithoutOneNothingChanges()
    {
        Farm.NewFarm();
        Plant(0, 0);
        Host.Run(2);
        // Without a diamond the time left is unchanged; with one the diamond is spent and the crop
        // is ripe a second later.
        Plot(0).clickdiamond();
        Assert.InRange(Plot(0).timeLive, 40, 44);
        Gold.instance.tangkimcuong(1);
        Plot(0).clickdiamond();
        Assert.Equal(0, Gold.instance.tongkimcuong);
        Host.Run(1);
        Assert.Equal("nongSan40", Plot(0).spr.sprite.name);
    }

    [Fact]
    public void APlotPlantedBeforeQuittingGrowsOnAfterARestart()
    {
        Farm.NewFarm();
        Plant(2, 0);
        Host.Run(5);
        int left = Plot(2).timeLive;
        Farm.Restart();
        Assert.NotNull(Plot(2).spr.sprite);
        // The time left after the restart is within a few seconds of the time before it, so growth
        // went on.
        Assert.InRange(Plot(2).timeLive, left - 4, left);
    }
}

/// <summary>The seed shop and the seed counts.</summary>
public class SeedShopTests
{
    /// <summary>
    /// Rows are found by name under child 0 of the seed shop.
    /// </summary>
    static Transform Row(string name) { return Farm.Child(Scene.shopNongSan.transform.GetChild(0), name); }

    static string Text(Transform row, int child) { return row.GetChild(child).GetComponent<Text>().text; }

    [Fact]
    public void TheSeedShopListsSixSeedsWithPricesAndLocksInBothLanguages()
    {
        Farm.NewFarm();
        string[] names = { "seedlua", "seedngo", "seeddua", "seedkhoaitay", "seedmia", "seedcachua" };
        string[] prices = { "50", "70", "100", "120", "150", "180" };
        for (int i = 0; i < 6; i++) Assert.Equal(prices[i], Text(Row(names[i]), 4));
        Assert.Equal("Seed rice", Text(Row("seedlua"), 2));
        Assert.Equal("Unlocked", Text(Row("seedlua"), 3));
        Assert.NotEqual("Unlocked", Text(Row("seedngo"), 3));

        Farm.Vietnamese();
        // 100 experience unlocks corn, while "seeddua" still names level 4.
        PlayerPrefs.SetInt("kinhnghiem", 100);
        Farm.Restart();
        Assert.Equal("Lúa giống", Text(Row("seedlua"), 2));
        Assert.Equal("Đã mở khóa", Text(Row("seedngo"), 3));
        Assert.Equal("Mở ở cấp độ 4", Text(Row("seeddua"), 3));
    }

    [Fact]
    public void BuyingSeedsTakesGoldAndAddsTenUnlessLockedOrTooPoor()
    {
        Farm.NewFarm();
        Gold.instance.tangvang(60);
        Farm.Press(Row("seedlua").gameObject);
        // 60 gold minus the 50 price leaves 10, and the purchase adds ten seeds for 20.
        Assert.Equal(10, Gold.instance.tongvang);
        Assert.Equal(20, managerHatGiong.instance.lua);
        Assert.Equal(20, PlayerPrefs.GetInt("CountLua"));
        Assert.NotNull(GameObject.Find("hg(Clone)"));

        Farm.Press(Row("seedngo").gameObject);
        Assert.Equal(0, managerHatGiong.instance.ngo);
        // With 10 gold the 50 price is refused, so neither gold nor seeds change.
        Farm.Press(Row("seedlua").gameObject);
        Assert.Equal(10, Gold.instance.tongvang);
        Assert.Equal(20, managerHatGiong.instance.lua);
        Farm.Notice("kdutien", "Not enough golds!");
        Farm.Vietnamese();
        Farm.Press(Row("seedlua").gameObject);
        Farm.Notice("kdutien", "Không đủ tiền!");

        PlayerPrefs.SetInt("kinhnghiem", 100);
        // One step after the experience is set, the corn row is open; buying adds ten corn and
        // takes its price of 70.
        Host.Step();
        int corn = managerHatGiong.instance.ngo, gold = Gold.instance.tongvang;
        Farm.Press(Row("seedngo").gameObject);
        Assert.Equal(corn + 10, managerHatGiong.instance.ngo);
        Assert.Equal(gold - 70, Gold.instance.tongvang);
        Farm.NoErrors();
    }

    [Fact]
    public void SeedCountsShowAndLocksOpenWithExperience()
    {
        Farm.NewFarm();
        managerHatGiong.instance.mia = 7;
        // CountMia writes the new count into child 4 of the seed dialog.
        managerHatGiong.instance.CountMia();
        Assert.Equal("7", Scene.hatgiong.transform.GetChild(4).GetComponent<Text>().text);
        Assert.True(Scene.hatgiong.transform.GetChild(12).gameObject.activeSelf);
        // 550 experience hides the overlays at children 12 and 13 while child 14 stays shown.
        KinhNghiem.instance.tangexp(550);
        Host.Step();
        Assert.False(Scene.hatgiong.transform.GetChild(12).gameObject.activeSelf);
        Assert.False(Scene.hatgiong.transform.GetChild(13).gameObject.activeSelf);
        Assert.True(Scene.hatgiong.transform.GetChild(14).gameObject.activeSelf);
    }
}

/// <summary>The storehouse: stock, list, opening it, the full notice and the upgrade.</summary>
public class StorehouseTests
{
    [Fact]
    public void StockIsSavedListedAndTheStorehouseOpensOnATap()
    {
        Farm.NewFarm();
        managerNhaNongSan.instance.tangegg();
        var list = Scene.dialogNhaNongSan.transform.GetChild(1);
        // The list has 42 children: child 0 is hidden, "lua" is first and "tom" last.
        Assert.Equal(42, Farm.Count(list));
        Assert.Equal("lua", list.GetChild(1).name);
        Assert.Equal("tom", list.GetChild(41).name);
        Assert.False(list.GetChild(0).gameObject.activeSelf);
        Host.Step();
        // The egg row shows the new count after one step.
        Assert.Equal("1", Farm.Child(list, "egg").GetChild(1).GetComponent<Text>().text);

        // A tap opens the storehouse with its dark backdrop, takes camera control away, and shows
        // the English title.
        Farm.Tap(Scene.NhaNongSan);
        Assert.Equal(Vector3.one, Scene.dialogNhaNongSan.transform.localScale);
        Assert.Equal(Vector3.one, Scene.nenden.transform.localScale);
        Assert.False(TouchCamera.instance.cam);
        Assert.Equal("titleeng", Scene.dialogNhaNongSan.transform.GetChild(0).GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void AFullStorehouseShowsItsNoticeOnce()
    {
        Farm.NewFarm();
        // A capacity of 2 is reached by the next item, so the dialog and backdrop open by
        // themselves.
        PlayerPrefs.SetInt("tongnongsan", 2);
        managerNhaNongSan.instance.tanglua();
        Host.Step();
        Assert.Equal(Vector3.one, Scene.dialogNhaNongSan.transform.localScale);
        Assert.Equal(Vector3.one, Scene.nenden.transform.localScale);
        Assert.Equal(2, PlayerPrefs.GetInt("nongsanday"));
    }

    [Fact]
    public void UpgradingTheStorehouseCostsThreeHundredGoldOnce()
    {
        Farm.NewFarm();
        var fill = Scene.dialogNhaNongSan.GetComponent<sliderNhaNongSan>();
        Farm.Tap(Scene.NhaNongSan);
        // nangcap swaps the storehouse dialog for the upgrade panel.
        fill.nangcap();
        Assert.True(fill.nangcapnongsan.activeSelf);
        Assert.Equal(Vector3.zero, Scene.dialogNhaNongSan.transform.localScale);
        Assert.Equal(Vector3.one, fill.slider.transform.localScale);
        // Without 300 gold, nangcap2 shows the not-enough notice, keeps the capacity at 500, and
        // closes things up.
        fill.nangcap2();
        Assert.True(fill.thieutien.activeSelf);
        Assert.Equal(500, PlayerPrefs.GetInt("tongnongsan"));
        Assert.True(TouchCamera.instance.cam);
        Assert.Equal(Vector3.zero, Scene.nenden.transform.localScale);

        // With exactly 300 gold the capacity doubles to 1000, the gold drops to 0, and the slider
        // maximum follows.
        Gold.instance.tangvang(300);
        fill.nangcap();
        fill.nangcap2();
        Assert.Equal(1000, PlayerPrefs.GetInt("tongnongsan"));
        Assert.Equal(0, Gold.instance.tongvang);
        Assert.False(fill.nangcapnongsan.activeSelf);
        Assert.Equal(1000f, fill.slider.maxValue);

        fill.nangcap();
        fill.nangcap2();
        // A further upgrade shows the maxcap panel instead.
        Assert.True(fill.maxcap.activeSelf);
        fill.nangcap();
        // tat closes the upgrade panel and the backdrop.
        fill.tat();
        Assert.False(fill.nangcapnongsan.activeSelf);
        Assert.Equal(Vector3.zero, Scene.nenden.transform.localScale);
    }
}
