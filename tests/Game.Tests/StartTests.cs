using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts of the farm for the tests, on a fresh PlayerPrefs store.</summary>
public static class Farm
{
    /// <summary>A new scene on an empty PlayerPrefs store, run for its first frames.</summary>
    public static void NewFarm()
    {
        PlayerPrefs.file = null;
        PlayerPrefs.DeleteAll();
        Farm.Restart();
    }

    /// <summary>The scene built again on the PlayerPrefs that are there, as at the next start.</summary>
    public static void Restart()
    {
        Scene.Build();
        Host.Run(2f, 0.5f);
    }

    /// <summary>Where an object is on the screen.</summary>
    public static Vector3 At(GameObject g)
    {
        Vector3 p = g.transform.position - Camera.main.transform.position;
        return new Vector3(p.x, p.y, 0);
    }

    /// <summary>A tap on a world object.</summary>
    public static void Tap(GameObject g) { Host.Tap(At(g)); }

    /// <summary>A press on a UI object, as on a button.</summary>
    public static void Press(GameObject ui)
    {
        Host.Pointer(At(ui), true, ui); Host.Step();
        Host.Pointer(At(ui), false, ui); Host.Step();
    }

    /// <summary>A drag that starts on a UI object and ends over the world at the target.</summary>
    public static void Drag(GameObject from, Vector3 to)
    {
        Host.Pointer(At(from), true, from); Host.Step();
        Host.Pointer(At(from) + new Vector3(0.1f, 0.1f, 0), true, from); Host.Step();
        Host.Pointer(to - new Vector3(0.05f, 0.05f, 0), true, null); Host.Step();
        Host.Pointer(to, true, null); Host.Step();
        Host.Step();
        Host.Pointer(to, false, null); Host.Step();
    }
}

/// <summary>The start: a new farm, a restored farm, gold, experience and levels.</summary>
public class StartTests
{
    [Fact]
    public void NewFarmSetsItsDefaultsOnceAndASecondStartKeepsThem()
    {
        Farm.NewFarm();
        Assert.Equal(6, PlayerPrefs.GetInt("tongdat"));
        Assert.Equal(6, PlayerPrefs.GetInt("tongdatmax"));
        Assert.Equal(1, PlayerPrefs.GetInt("tongmayxaymax"));
        Assert.Equal(1, PlayerPrefs.GetInt("tongbakemax"));
        Assert.Equal(1, PlayerPrefs.GetInt("nhamaysuamax"));
        Assert.Equal(1, PlayerPrefs.GetInt("tongmaynuongmax"));
        Assert.True(PlayerPrefs.HasKey("demcayrung"));
        Assert.Equal(10, managerHatGiong.instance.lua);
        Assert.Equal("10", Scene.hatgiong.transform.GetChild(0).GetComponent<Text>().text);
        Assert.Equal(500, PlayerPrefs.GetInt("tongkho"));
        Assert.Equal(3, managerWareHouse.instance.riu);
        Assert.Equal(5, managerWareHouse.instance.foodsheep);
        Assert.Equal(500, PlayerPrefs.GetInt("tongnongsan"));

        managerHatGiong.instance.lua = 4;
        managerHatGiong.instance.CountLua();
        PlayerPrefs.SetInt("tongdat", 2);
        Farm.Restart();
        Assert.Equal(4, managerHatGiong.instance.lua);
        Assert.Equal(2, PlayerPrefs.GetInt("tongdat"));
    }
}
