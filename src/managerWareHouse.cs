/*
 * Keeps the warehouse item counts for one scene object, loading each from PlayerPrefs in Awake and
 * seeding a default the first time a key is missing. Each mutator changes one field and writes it
 * back at once, so the field and the stored value stay equal and the next session reloads them.
 * Update shows one count in a Text chosen by i and recomputes tong, the total that sliderWareHouse
 * reads each frame for its bar. The static instance is set in Awake, so other scripts can reach it
 * only after this object has woken.
 */
using UnityEngine;
using UnityEngine.UI;
public class managerWareHouse : MonoBehaviour {
    /// <summary>
    /// Set in Awake; the market buttons and the warehouse slider call through it.
    /// </summary>
    public static managerWareHouse instance;
    /// <summary>
    /// Selects which count Update shows: 0 to 3 and 10 to 16 read this class's PlayerPrefs keys,
    /// and 4 to 9 read fields of managerHatGiong.instance. Any other value leaves the Text
    /// unchanged.
    /// </summary>
    public int i;
    /// <summary>
    /// Sum of the eleven counts held here, recomputed every frame; the managerHatGiong values are
    /// not part of it. On a fresh install it is 3+2+3+3 for the first four plus 5 for each of the
    /// other seven, so 46.
    /// </summary>
    public int tong;
    /// <summary>
    /// Loaded from the "tongkho" key and seeded to 500; sliderWareHouse.nangcap raises it to 1000.
    /// </summary>
    public int tongmax;
    public Text text;
    public int riu;
    public int bom;
    public int cuocchim;
    public int cua;
    public int foodchicken;
    public int foodduck;
    public int foodcow;
    public int foodpig;
    public int botmy;
    public int sugar;
    public int foodsheep;
    public void Awake() {
        // Each block below follows the same pattern: a missing key gets the default and is written
        // back, so later runs read the stored value instead of resetting it.
        if (!PlayerPrefs.HasKey("tongkho")) {
            tongmax = 500;
            PlayerPrefs.SetInt("tongkho", tongmax);
        } else {
            tongmax = PlayerPrefs.GetInt("tongkho");
        }
        instance = this;
        if (!PlayerPrefs.HasKey("riu")) {
            riu = 3;
            PlayerPrefs.SetInt("riu", riu);
        } else {
            riu = PlayerPrefs.GetInt("riu");
        }
        if (!PlayerPrefs.HasKey("bom")) {
            bom = 2;
            PlayerPrefs.SetInt("bom", bom);
        } else {
            bom = PlayerPrefs.GetInt("bom");
        }
        if (!PlayerPrefs.HasKey("cuocchim")) {
            cuocchim = 3;
            PlayerPrefs.SetInt("cuocchim", cuocchim);
        } else {
            cuocchim = PlayerPrefs.GetInt("cuocchim");
        }
        if (!PlayerPrefs.HasKey("cua")) {
            cua = 3;
            PlayerPrefs.SetInt("cua", cua);
        } else {
            cua = PlayerPrefs.GetInt("cua");
        }
        if (!PlayerPrefs.HasKey("foodchicken")) {
            foodchicken = 5;
            PlayerPrefs.SetInt("foodchicken", foodchicken);
        } else {
            foodchicken = PlayerPrefs.GetInt("foodchicken");
        }
        if (!PlayerPrefs.HasKey("foodduck")) {
            foodduck = 5;
            PlayerPrefs.SetInt("foodduck", foodduck);
        } else {
            foodduck = PlayerPrefs.GetInt("foodduck");
        }
        if (!PlayerPrefs.HasKey("foodcow")) {
            foodcow = 5;
            PlayerPrefs.SetInt("foodcow", foodcow);
        } else {
            foodcow = PlayerPrefs.GetInt("foodcow");
        }
        if (!PlayerPrefs.HasKey("foodpig")) {
            foodpig = 5;
            PlayerPrefs.SetInt("foodpig", foodpig);
        } else {
            foodpig = PlayerPrefs.GetInt("foodpig");
        }
        if (!PlayerPrefs.HasKey("botmy")) {
            botmy = 5;
            PlayerPrefs.SetInt("botmy", botmy);
        } else {
            botmy = PlayerPrefs.GetInt("botmy");
        }
        if (!PlayerPrefs.HasKey("sugar")) {
            sugar = 5;
            PlayerPrefs.SetInt("sugar", sugar);
        } else {
            sugar = PlayerPrefs.GetInt("sugar");
        }
        if (!PlayerPrefs.HasKey("foodsheep")) {
            foodsheep = 5;
            PlayerPrefs.SetInt("foodsheep", foodsheep);
        } else {
            foodsheep = PlayerPrefs.GetInt("foodsheep");
        }
    }
    /// <summary>
    /// The Text is refreshed every frame from storage rather than from the fields; because every
    /// mutator writes PlayerPrefs right after changing the field, both give the same number.
    /// </summary>
    public void Update() {
        if (i == 0) {
            text.text = PlayerPrefs.GetInt("riu").ToString();
        }
        if (i == 1) {
            text.text = PlayerPrefs.GetInt("bom").ToString();
        }
        if (i == 2) {
            text.text = PlayerPrefs.GetInt("cuocchim").ToString();
        }
        if (i == 3) {
            text.text = PlayerPrefs.GetInt("cua").ToString();
        }
        if (i == 4) {
            // Cases 4 to 9 need managerHatGiong.instance to be set before this Update runs.
            text.text = managerHatGiong.instance.lua.ToString();
        }
        if (i == 5) {
            text.text = managerHatGiong.instance.ngo.ToString();
        }
        if (i == 6) {
            text.text = managerHatGiong.instance.dua.ToString();
        }
        if (i == 7) {
            text.text = managerHatGiong.instance.khoai.ToString();
        }
        if (i == 8) {
            text.text = managerHatGiong.instance.mia.ToString();
        }
        if (i == 9) {
            text.text = managerHatGiong.instance.cachua.ToString();
        }
        if (i == 10) {
            text.text = PlayerPrefs.GetInt("foodchicken").ToString();
        }
        if (i == 11) {
            text.text = PlayerPrefs.GetInt("foodduck").ToString();
        }
        if (i == 12) {
            text.text = PlayerPrefs.GetInt("foodcow").ToString();
        }
        if (i == 13) {
            text.text = PlayerPrefs.GetInt("foodpig").ToString();
        }
        if (i == 14) {
            text.text = PlayerPrefs.GetInt("botmy").ToString();
        }
        if (i == 15) {
            text.text = PlayerPrefs.GetInt("sugar").ToString();
        }
        if (i == 16) {
            text.text = PlayerPrefs.GetInt("foodsheep").ToString();
        }
        // Runs whatever i is, so the total stays current even when no Text case matches.
        tong = riu + bom + cuocchim + cua + foodchicken + foodduck + foodcow + foodpig + botmy + sugar + foodsheep;
    }
    /// <summary>
    /// The count methods add 3 to one food count, and the tru methods below remove 1, so
    /// foodchicken goes 5, 8, 7 after one countfoodchicken and one trufoodchicken.
    /// </summary>
    public void countfoodchicken() {
        foodchicken += 3;
        PlayerPrefs.SetInt("foodchicken", foodchicken);
    }
    public void countfoodduck() {
        foodduck += 3;
        PlayerPrefs.SetInt("foodduck", foodduck);
    }
    public void countfoodpig() {
        foodpig += 3;
        PlayerPrefs.SetInt("foodpig", foodpig);
    }
    public void countfoodcow() {
        foodcow += 3;
        PlayerPrefs.SetInt("foodcow", foodcow);
    }
    public void countbotmy() {
        botmy += 3;
        PlayerPrefs.SetInt("botmy", botmy);
    }
    public void countsugar() {
        sugar += 3;
        PlayerPrefs.SetInt("sugar", sugar);
    }
    public void countfoodsheep() {
        foodsheep += 3;
        PlayerPrefs.SetInt("foodsheep", foodsheep);
    }
    public void trufoodchicken() {
        foodchicken--;
        PlayerPrefs.SetInt("foodchicken", foodchicken);
    }
    public void trufoodduck() {
        foodduck--;
        PlayerPrefs.SetInt("foodduck", foodduck);
    }
    public void trufoodcow() {
        foodcow--;
        PlayerPrefs.SetInt("foodcow", foodcow);
    }
    public void trufoodpig() {
        foodpig--;
        PlayerPrefs.SetInt("foodpig", foodpig);
    }
    public void trufoodsheep() {
        foodsheep--;
        PlayerPrefs.SetInt("foodsheep", foodsheep);
    }
    /// <summary>
    /// The tang and giam pairs step one count up or down by 1 and persist it; muaItemMarket calls
    /// tangriu, tangbom, tangcuocchim and tangcua after a purchase.
    /// </summary>
    public void tangbotmy() {
        botmy++;
        PlayerPrefs.SetInt("botmy", botmy);
    }
    public void giambotmy() {
        botmy--;
        PlayerPrefs.SetInt("botmy", botmy);
    }
    public void tangduong() {
        sugar++;
        PlayerPrefs.SetInt("sugar", sugar);
    }
    public void giamduong() {
        sugar--;
        PlayerPrefs.SetInt("sugar", sugar);
    }
    public void tangriu() {
        riu++;
        PlayerPrefs.SetInt("riu", riu);
    }
    public void giamriu() {
        riu--;
        PlayerPrefs.SetInt("riu", riu);
    }
    public void tangbom() {
        bom++;
        PlayerPrefs.SetInt("bom", bom);
    }
    public void giambom() {
        bom--;
        PlayerPrefs.SetInt("bom", bom);
    }
    public void tangcuocchim() {
        cuocchim++;
        PlayerPrefs.SetInt("cuocchim", cuocchim);
    }
    public void giamcuocchim() {
        cuocchim--;
        PlayerPrefs.SetInt("cuocchim", cuocchim);
    }
    public void tangcua() {
        cua++;
        PlayerPrefs.SetInt("cua", cua);
    }
    public void giamcua() {
        cua--;
        PlayerPrefs.SetInt("cua", cua);
    }
}
