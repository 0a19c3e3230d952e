using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Crops: the seed shop, buying seeds, planting, growing, harvesting; the storehouse.</summary>
public class CropTests
{
    static trongNongSan Plot(int k) { return Scene.plots[k].GetComponent<trongNongSan>(); }

    static GameObject Seed(int i) { return Scene.hatgiong.transform.GetChild(6 + i).gameObject; }

    /// <summary>Taps the empty plot, then drags the seed out of the seed dialog onto it.</summary>
    static void Plant(int k, int seed)
    {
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
        Assert.Equal(9, managerHatGiong.instance.lua);
        Assert.Equal(9, PlayerPrefs.GetInt("CountLua"));
        Assert.Equal(0, PlayerPrefs.GetInt("idnongsanodat1"));
        Assert.NotNull(Plot(0).spr.sprite);
        Host.Run(3);
        Assert.True(PlayerPrefs.HasKey("timenongsanodat1"));
        Assert.InRange(Plot(0).timeLive, 40, 44);

        Farm.Tap(Scene.plots[0]);
        Assert.True(Plot(0).dialogtime.activeSelf);
        Assert.Equal("0", Plot(0).min.text);
        Host.Run(2);
        Assert.False(Plot(0).dialogtime.activeSelf);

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
        Farm.Drag(Scene.Liem.transform.GetChild(0).gameObject, Farm.At(Scene.plots[0]));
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
        Assert.InRange(Plot(2).timeLive, left - 4, left);
    }

    [Fact]
    public void TappingASeedInTheSeedDialogPlantsThroughTrongcay()
    {
        Farm.NewFarm();
        Farm.Tap(Scene.plots[5]);
        Farm.Tap(Seed(0));
        Assert.NotNull(trongNongSan.instance.spr.sprite);
        Assert.Equal(45, trongNongSan.instance.timeLon);
    }
}
