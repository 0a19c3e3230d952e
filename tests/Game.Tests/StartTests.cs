/*
 * Builds fresh farms for the tests and drives them through a simulated host. NewFarm resets
 * standard error, the language and the PlayerPrefs store, and then Restart builds the scene and
 * runs its first frames. The input helpers turn a world object into a point relative to the camera
 * and feed pointer presses, moves and releases to the host, with one host Step after each.
 * StartTests and ExtrasTests then check the defaults a new farm writes, what survives a restart,
 * levels and their rewards, camera panning, the tutorial, the rewarded video, quitting, sound and
 * the language of texts. Every test starts from shared static state, and the assembly attribute
 * runs the tests one at a time.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts of the farm for the tests, on a fresh PlayerPrefs store.</summary>
public static class Farm
{
    /// <summary>A new scene on an empty PlayerPrefs store, run for its first frames; the
    /// tutorial is taken as seen unless asked for; the player's language is English unless asked.</summary>
    public static void NewFarm(bool tutorial = false, bool vietnamese = false)
    {
        // Standard error is swapped for a new writer, and NoErrors reads that writer. Only output
        // written after this call is checked.
        System.Console.SetError(errors = new StringWriter());
        // The language is set before the scene is built, because the scene's scripts pick their
        // texts and pictures when they start.
        if (vietnamese) Vietnamese(); else English();
        // The store is cleared before the tutorial key is written, so that key lands in the new
        // store and is not lost.
        PlayerPrefs.file = null;
        // Without this key the tutorial runs, as TheTutorialRunsOnceOnANewFarm shows.
        if (!tutorial) PlayerPrefs.SetInt("huongdan", 1);
        Farm.Restart();
    }

    /// <summary>
    /// Shared by NewFarm and NoErrors. It stays null until the first NewFarm, so NoErrors needs a
    /// farm made first.
    /// </summary>
    static StringWriter errors;

    /// <summary>No exception nor error was logged since the farm was made.</summary>
    public static void NoErrors() { Assert.Equal("", errors.ToString()); }

    /// <summary>The scene built again on the PlayerPrefs that are there, as at the next start.</summary>
    public static void Restart()
    {
        Scene.Build();
        // Runs the host after the build so that start-up scripts have done their first frames
        // before any assertion.
        Host.Run(2f, 0.5f);
    }

    /// <summary>The player's language, which Application.systemLanguage follows.</summary>
    public static void Vietnamese() { CultureInfo.CurrentUICulture = new CultureInfo("vi-VN"); }

    public static void English() { CultureInfo.CurrentUICulture = new CultureInfo("en-US"); }

    /// <summary>A direct child by name, and the number of children.</summary>
    public static Transform Child(Transform parent, string name) { return parent.Cast<Transform>().First(c => c.name == name); }

    /// <summary>
    /// Enumerating a Transform yields its direct children only, so grandchildren are not counted.
    /// </summary>
    public static int Count(Transform parent) { return parent.Cast<Transform>().Count(); }

    /// <summary>Where an object is on the screen.</summary>
    public static Vector3 At(GameObject g)
    {
        // The point is the object's offset from the camera with z dropped. For example, an object
        // at (3, -4, 5) with the camera at (1, 0, -10) gives (2, -4, 0).
        Vector3 p = g.transform.position - Camera.main.transform.position;
        return new Vector3(p.x, p.y, 0);
    }

    /// <summary>A tap on a world object.</summary>
    public static void Tap(GameObject g) { Host.Tap(At(g)); }

    /// <summary>A press, a move and a release over the world.</summary>
    public static void Swipe(Vector3 from, Vector3 to)
    {
        // Each pointer state gets its own frame. The move from the first point to the second
        // happens in a single step, and the release follows at the same point.
        Host.Pointer(from, true); Host.Step();
        Host.Pointer(to, true); Host.Step();
        Host.Pointer(to, false); Host.Step();
    }

    /// <summary>A short notice that shows its text and is gone a second later.</summary>
    public static void Notice(string name, string text)
    {
        // Instantiated objects are named with a "(Clone)" suffix, and the notice's text is on its
        // first child.
        Assert.Equal(text, GameObject.Find(name + "(Clone)").transform.GetChild(0).GetComponent<Text>().text);
        Host.Run(0.5f, 0.1f);
        // Still present after 0.5 s and gone after another 0.7 s, so the notice lasts between 0.5
        // s and 1.2 s of host time.
        Assert.NotNull(GameObject.Find(name + "(Clone)"));
        Host.Run(0.7f, 0.1f);
        Assert.Null(GameObject.Find(name + "(Clone)"));
    }

    /// <summary>A press on a UI object, as on a button.</summary>
    public static void Press(GameObject ui)
    {
        // The UI object is passed as the pointer's target for both the press and the release, one
        // frame each.
        Host.Pointer(At(ui), true, ui); Host.Step();
        Host.Pointer(At(ui), false, ui); Host.Step();
    }

    /// <summary>A drag that starts on a UI object and moves over the world, a frame a step,
    /// to the target.</summary>
    public static void Drag(GameObject from, Vector3 to)
    {
        // The first move stays on the UI object, nudged by (0.1, 0.1), before the pointer leaves
        // it.
        Vector3 start = At(from) + new Vector3(0.1f, 0.1f, 0);
        Host.Pointer(At(from), true, from); Host.Step();
        Host.Pointer(start, true, from); Host.Step();
        // Four steps with no UI target go a quarter of the way each. From start (0.1, 0.1) to (6,
        // -5) they pass (1.575, -1.175), (3.05, -2.45) and (4.525, -3.725), and end on (6, -5).
        for (int k = 1; k <= 4; k++) { Host.Pointer(start + (to - start) * (k / 4f), true, null); Host.Step(); }
        // An extra frame holds the pointer still on the target before it is released. The whole
        // drag takes seven frames.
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
        // A new farm writes these counts and limits into the store on its first start.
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

        // CountLua is called after the change, and the Restart below must then read 4 back rather
        // than reset it to the default 10.
        managerHatGiong.instance.lua = 4;
        managerHatGiong.instance.CountLua();
        PlayerPrefs.SetInt("tongdat", 2);
        // The store is not cleared here, so defaults already present must not be written again.
        Farm.Restart();
        Assert.Equal(4, managerHatGiong.instance.lua);
        Assert.Equal(2, PlayerPrefs.GetInt("tongdat"));
    }

    [Fact]
    public void ARestartRebuildsWhatWasBoughtWhereItWasLeft()
    {
        Farm.NewFarm();
        // The experience and gold let every placement and purchase below go through.
        KinhNghiem.instance.tangexp(5000);
        Gold.instance.tangvang(100000);
        PlayerPrefs.SetInt("tongdatmax", 9);
        BuildingTests.Place(0, -6, 1);
        BuildingTests.Place(2, -2, 1);
        BuildingTests.Place(3, 2, 1);
        BuildingTests.Place(7, 6, 1);
        BuildingTests.Place(1, 2, -5);
        Farm.Drag(Scene.shopTree.transform.GetChild(0).GetChild(2).gameObject, new Vector3(6, -5, 0));
        Host.Step();
        var plot = GameObject.Find("odat00");
        Vector3 at = plot.transform.position;
        // The advertisement count is taken just before the restart, which must show exactly one
        // more.
        int shown = MyAdvertisement.shown;

        Farm.Restart();
        Assert.Equal(shown + 1, MyAdvertisement.shown);
        plot = GameObject.Find("odat00");
        // The plot must be rebuilt at the same world position and grid index it was left at.
        Assert.Equal(at, plot.transform.position);
        Assert.Equal(0, plot.GetComponent<DiChuyenOb>().i);
        Assert.NotNull(plot.GetComponent<trongNongSan>());
        Assert.Equal(1, GameObject.Find("bake21").GetComponent<DiChuyenOb>().j);
        Assert.Equal(3, GameObject.Find("milkfactory32").GetComponent<DiChuyenOb>().i);
        Assert.Equal(3, GameObject.Find("maynuong73").GetComponent<DiChuyenOb>().j);
        var mill = GameObject.Find("mayXay(Clone)");
        Assert.Equal(3, mill.GetComponent<DiChuyenOb>().id);
        Assert.NotNull(mill.transform.GetChild(0).GetComponent<setoderNongSan>());
        Assert.NotNull(mill.GetComponent<setOder>());
        var tree = GameObject.Find("cay0");
        Assert.Equal(1, tree.GetComponent<DichuyenCayTrong>().i);
        // Above 1800 the restored tree is drawn in front of lower sorting orders.
        Assert.True(tree.GetComponent<SpriteRenderer>().sortingOrder > 1800);
    }

    [Fact]
    public void ExperienceFillsTheLevelBar()
    {
        Farm.NewFarm();
        var k = KinhNghiem.instance;
        k.tangexp(40);
        Host.Step();
        // The slider's value is the whole experience, 40, while level 1 runs from 0 to 100.
        Assert.Equal(40, PlayerPrefs.GetInt("kinhnghiem"));
        Assert.Equal(40f, k.slider.value);
        Assert.Equal("1", k.text.text);
        Assert.Equal("40", k.txtleft.text);
        Assert.Equal("/100", k.txtright.text);
        k.tangexp(300);
        Host.Step();
        // 40 + 300 = 340 is level 3. Level 3 starts at 250 and spans 300, so the bar runs 250 to
        // 550 with 340 - 250 = 90 shown.
        Assert.Equal("3", k.text.text);
        Assert.Equal("90", k.txtleft.text);
        Assert.Equal("/300", k.txtright.text);
        Assert.Equal(250f, k.slider.minValue);
        Assert.Equal(550f, k.slider.maxValue);
    }

    [Fact]
    public void EachLevelUpHappensOnceWithItsRewards()
    {
        Farm.NewFarm();
        var k = KinhNghiem.instance;
        // A copy is made before the level-up so that the test can see the level-up shrink it to
        // zero.
        var liem = Object.Instantiate(GameObject.Find("Liem").transform.GetChild(0).GetComponent<keohatgiong>().doituongtha);
        k.tangexp(100);
        Host.Step();
        Assert.Equal(500, Gold.instance.tongvang);
        Assert.Equal(2, PlayerPrefs.GetInt("level"));
        Assert.Equal(9, PlayerPrefs.GetInt("tongdatmax"));
        Assert.Equal(10, managerHatGiong.instance.ngo);
        Assert.True(Scene.dialogupLV.activeSelf);
        Assert.Equal("2", k.txtlv.text);
        Assert.Equal("lobanhmy", k.img1.sprite.name);
        Assert.Equal(Vector3.one, Scene.nenden.transform.localScale);
        Assert.Equal(Vector3.zero, liem.transform.localScale);
        // A second frame must not pay the level 2 reward again, so gold stays 500.
        Host.Step();
        Assert.Equal(500, Gold.instance.tongvang);

        for (int level = 3; level <= 7; level++)
        {
            // The running totals are 250, 550, 920, 1370 and 1890, and each one crosses exactly
            // one more level.
            k.tangexp(new[] { 150, 300, 370, 450, 520 }[level - 3]);
            Host.Step();
            Assert.Equal(level, PlayerPrefs.GetInt("level"));
        }
        // Levels 3 to 7 add 2500 gold to the 500 from level 2.
        Assert.Equal(3000, Gold.instance.tongvang);
        Assert.Equal(3, PlayerPrefs.GetInt("tongmayxaymax"));
        Assert.Equal(2, PlayerPrefs.GetInt("tongbakemax"));
        Assert.Equal(2, PlayerPrefs.GetInt("nhamaysuamax"));
        Assert.Equal(18, PlayerPrefs.GetInt("tongdatmax"));
        Assert.Equal(10, managerHatGiong.instance.mia);
    }

    [Fact]
    public void DraggingOverTheWorldPansTheCameraOnlyWhileItIsFree()
    {
        Farm.NewFarm();
        Farm.Swipe(new Vector3(0, -7, 0), new Vector3(1, -7, 0));
        // A drag of +1 in x moves the camera by -1, the opposite way.
        Assert.Equal(-1f, Camera.main.transform.position.x);

        TouchCamera.instance.cam = false;
        // While cam is false the same kind of drag leaves the camera where it was.
        Farm.Swipe(new Vector3(0, -7, 0), new Vector3(2, -7, 0));
        Assert.Equal(-1f, Camera.main.transform.position.x);

        // Tapping the house and tapping the garage each turn camera panning back on.
        Farm.Tap(Scene.house);
        Assert.True(TouchCamera.instance.cam);
        TouchCamera.instance.cam = false;
        Farm.Tap(Scene.gara);
        Assert.True(TouchCamera.instance.cam);
        Assert.Null(Scene.house.GetComponent<SpriteRenderer>().sprite);
        // 921 is just past the 920 total that reaches level 5. After the restart the house has its
        // "nha" sprite.
        KinhNghiem.instance.tangexp(921);
        Farm.Restart();
        Assert.Equal("nha", Scene.house.GetComponent<SpriteRenderer>().sprite.name);
    }
}

/// <summary>The tutorial, the rewarded video, quitting and the texts that follow the language.</summary>
public class ExtrasTests
{
    [Fact]
    public void TheTutorialRunsOnceOnANewFarm()
    {
        Farm.NewFarm(tutorial: true);
        var h = Scene.huongDan.GetComponent<huongdan>();
        // While the tutorial runs, panning is off and the dark backdrop is at full scale.
        Assert.False(TouchCamera.instance.cam);
        Assert.Equal(Vector3.one, Scene.nenden.transform.localScale);
        Assert.Equal("Hello! I'm Natasha, farm owner, I will guide you to build and develop a new farm", h.chaomung.transform.GetChild(3).GetComponent<Text>().text);
        h.btnchaomung();
        Assert.True(h.trongcay.activeSelf);
        h.btntrongcay();
        Assert.True(h.animtay.activeSelf);
        Assert.False(TouchCamera.instance.cam);
        // The next tutorial panel appears only after host time passes, not straight after the
        // button.
        Host.Run(4);
        Assert.True(h.trongcay2.activeSelf);
        h.btntrongcay2();
        Assert.True(h.muavatnuoi.activeSelf);
        h.btnvatnuoi();
        Assert.True(h.end.activeSelf);
        h.btnend();
        Assert.True(TouchCamera.instance.cam);
        Assert.Equal(Vector3.zero, Scene.nenden.transform.localScale);

        // The store is kept across the restart, so the finished tutorial is not shown again.
        Farm.Restart();
        Assert.False(Scene.huongDan.activeSelf);
        Assert.True(TouchCamera.instance.cam);
    }

    [Fact]
    public void AWatchedVideoGivesGoldAndDiamondsAndOfflineShowsTheNotice()
    {
        Farm.NewFarm();
        var ad = ControlAdRewardVideo.instance;
        Scene.dialoggift.SetActive(true);
        ad.ButtonYesWatch();
        Assert.False(Scene.dialoggift.activeSelf);
        Assert.True(Scene.RewardDialog.activeSelf);
        // No gold is given while the reward dialog is merely shown. Only ButtonConfirm pays.
        Assert.Equal(0, Gold.instance.tongvang);
        TouchCamera.instance.cam = false;
        ad.ButtonConfirm();
        Assert.Equal(300, Gold.instance.tongvang);
        Assert.Equal(10, Gold.instance.tongkimcuong);
        Assert.False(Scene.RewardDialog.activeSelf);
        Assert.Equal(Vector3.zero, Scene.nenden.transform.localScale);
        Assert.True(TouchCamera.instance.cam);

        // With this variable set the video is treated as unavailable, and the connection dialog is
        // shown instead.
        System.Environment.SetEnvironmentVariable("ADS_OFFLINE", "1");
        try
        {
            Scene.dialoggift.SetActive(true);
            ad.ButtonYesWatch();
            Assert.True(Scene.checkMang.activeSelf);
            Assert.Equal(Vector3.one, Scene.nenden.transform.localScale);
            TouchCamera.instance.cam = false;
            ad.ButtoncheckInternet();
            Assert.False(Scene.checkMang.activeSelf);
            Assert.Equal(Vector3.zero, Scene.nenden.transform.localScale);
            Assert.True(TouchCamera.instance.cam);
            // Dismissing the connection dialog gives nothing, so gold stays at the 300 from the
            // first video.
            Assert.Equal(300, Gold.instance.tongvang);
        }
        finally { System.Environment.SetEnvironmentVariable("ADS_OFFLINE", null); }
    }

    [Fact]
    public void QuittingThanksThePlayerAndEndsTheGame()
    {
        Farm.NewFarm();
        var t = GameObject.Find("thoatGame").GetComponent<thoatGame>();
        t.hien();
        Assert.True(Scene.quit.activeSelf);
        t.btnno();
        Assert.False(Scene.quit.activeSelf);
        t.hien();
        int played = Sound.instance.source.played, shown = MyAdvertisement.shown;
        // Yes plays one sound, shows one advertisement and shows the thanks panel before the game
        // ends.
        t.btnyes();
        Assert.Equal(played + 1, Sound.instance.source.played);
        Assert.Equal(shown + 1, MyAdvertisement.shown);
        Assert.True(Scene.tks.activeSelf);
        Host.Run(0.5f, 0.1f);
        // The quit waits: it has not happened after 0.5 s, but it has after another second.
        Assert.False(Host.quit);
        Host.Run(1);
        Assert.True(Host.quit);
    }

    [Fact]
    public void MusicAndSoundButtonsMuteAndUnmuteAndClickThroughSound()
    {
        Farm.NewFarm();
        var music = GameObject.Find("music");
        var source = Sound.instance.source;
        int played = source.played;
        Farm.Press(music);
        Assert.True(music.GetComponent<AudioSource>().mute);
        Assert.Equal("off", music.GetComponent<Image>().sprite.name);
        Farm.Press(music);
        Assert.False(music.GetComponent<AudioSource>().mute);
        Assert.Equal("on", music.GetComponent<Image>().sprite.name);
        // Each of the two music presses played one click.
        Assert.Equal(played + 2, source.played);

        Farm.Press(Sound.instance.gameObject);
        Assert.True(source.mute);
        Assert.Equal("off", Sound.instance.GetComponent<Image>().sprite.name);
        Farm.Press(music);
        // While sound is muted, the music press plays no click.
        Assert.Equal(played + 2, source.played);
        Farm.Press(Sound.instance.gameObject);
        Assert.False(source.mute);
        Assert.Equal("on", Sound.instance.GetComponent<Image>().sprite.name);
        // The press that unmutes sound is itself heard, adding one click.
        Assert.Equal(played + 3, source.played);
    }

    /// <summary>Every text and picture that a script picks by the language, with the dialogs that
    /// hold them shown so that their scripts start.</summary>
    static string[] Shown()
    {
        var h = Scene.huongDan.GetComponent<huongdan>();
        var time = Scene.plots[0].transform.GetChild(1);
        var maxcap = Scene.dialogNhaNongSan.GetComponent<sliderNhaNongSan>().maxcap;
        var marketLocked = Scene.market.GetComponent<marketScripts>().dialoghien;
        var tradeLocked = Scene.tradingMarket.GetComponent<showtradeMarket>().dialoghien;
        var traded = Scene.dialogTrade.transform.GetChild(2).gameObject;
        var missing = Scene.forest[2].GetComponent<CayNho>().txtthieu;
        // Every holder is shown and then given a frame, because the scripts set their texts and
        // pictures only once they start.
        GameObject[] holders = { Scene.RewardDialog, Scene.checkMang, Scene.huongDan, h.chaomung, h.trongcay, h.end, time.gameObject, maxcap, marketLocked, tradeLocked, traded, missing, Scene.dialogupLV };
        foreach (var g in holders) g.SetActive(true);
        Host.Step();
        // Both helpers read a direct child by index, a Text for words and an Image's sprite name
        // for pictures.
        System.Func<GameObject, int, string> text = (g, i) => g.transform.GetChild(i).GetComponent<Text>().text;
        System.Func<GameObject, int, string> picture = (g, i) => g.transform.GetChild(i).GetComponent<Image>().sprite.name;
        return new[]
        {
            text(Scene.labels, 0), text(Scene.labels, 1), picture(Scene.labels, 2), picture(Scene.labels, 3), picture(Scene.labels, 4), picture(Scene.labels, 5),
            text(Scene.RewardDialog, 0), text(Scene.checkMang, 0), text(h.chaomung, 3), text(h.trongcay, 3), text(h.end, 3),
            text(time.gameObject, 2), text(time.gameObject, 3), picture(Scene.dialogNhaNongSan, 0), picture(Scene.dialogNhaNongSan, 4),
            text(GameObject.Find("thoatGame"), 0), missing.GetComponent<Text>().text, text(maxcap, 0), text(marketLocked, 0),
            text(tradeLocked, 0), text(traded, 0), text(Scene.dialogupLV, 0),
        };
    }

    [Fact]
    public void EachTextAndPictureFollowsTheLanguage()
    {
        Farm.NewFarm();
        Assert.Equal(new[]
        {
            "New", "Order", "eng", "eng", "eng", "eng",
            "Congratulation, you've got:", "Check internet connection!", "Hello! I'm Natasha, farm owner, I will guide you to build and develop a new farm",
            "Click the lands and then drag the seed on lands to grow up", "let's to build a big lucky farm!",
            "min", "sec", "titleeng", "upgrade", "Do you want to quit the game?", "Not enough item!", "maximized level",
            "market is opened at level 3", "trading market is opened at level 3", "transaction succeeds!", "Congratulations, you’ve passed level",
        }, Shown());

        // Setting the culture alone changes nothing already shown. The Restart is what makes the
        // scripts pick the Vietnamese texts again.
        Farm.Vietnamese();
        Farm.Restart();
        Assert.Equal(new[]
        {
            "Mới", "Đơn hàng", "vni", "vni", "vni", "vni",
            "Chúc mừng! Bạn nhận được:", "Kiểm tra kết nối internet của bạn!", "Xin chào! Tôi là Natasha, chủ trang trại, tôi sẽ hướng dẫn bạn  xây dựng và phát triển một trang trại mới!",
            "Bạn hãy nhấn vào ô đất và kéo hạt giống qua ô đất để trồng!", "Hãy cùng tôi xây dựng một nông trại thật lớn nhé!",
            "phút", "giây", "titlevni", "nangcap", "Bạn có muốn thoát game?", "Bạn không đủ vật phẩm!", "Đã max cấp!",
            "Chợ được mở ở cấp độ 3", "Chợ giao dịch được mở ở cấp độ 3", "Giao dịch thành công!", "Chúc mừng bạn lên cấp!",
        }, Shown());
    }
}
