/*
 * Keeps six persistent counts, one per kind, each under its own "Count..." PlayerPrefs key, and
 * shows them in the first six child Text objects of this object. Awake loads or seeds the counts,
 * then the Count methods write each value back and refresh its label. Other code changes a public
 * field and then calls the matching Count method so that the change is both saved and shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class managerHatGiong : MonoBehaviour {
    /// <summary>
    /// Set in Awake to the instance that awoke last, so other scripts can reach the counts without
    /// a scene reference.
    /// </summary>
    public static managerHatGiong instance;
    public int lua,ngo,dua,khoai,mia,cachua;
	public void Awake () {
        instance = this;
        // A missing key means a first run: lua starts at 10 and the other five start at 0, and
        // each seed is written at once so later runs load it instead.
        if (!PlayerPrefs.HasKey("CountLua"))
        {
            lua = 10;
            PlayerPrefs.SetInt("CountLua", lua);

        }
        else
        {
            lua = PlayerPrefs.GetInt("CountLua");
        }

        if (!PlayerPrefs.HasKey("CountNgo") )
        {
            ngo = 0;
            PlayerPrefs.SetInt("CountNgo", ngo);

        }
        else
        {
            ngo = PlayerPrefs.GetInt("CountNgo");
        }

        if (!PlayerPrefs.HasKey("CountDua"))
        {
            dua = 0;
            PlayerPrefs.SetInt("CountDua", dua);

        }
        else
        {
            dua = PlayerPrefs.GetInt("CountDua");
        }

        if (!PlayerPrefs.HasKey("CountKhoai"))
        {
            khoai = 0;
            PlayerPrefs.SetInt("CountKhoai", khoai);

        }
        else
        {
            khoai = PlayerPrefs.GetInt("CountKhoai");
        }

        if (!PlayerPrefs.HasKey("CountMia"))
        {
            mia = 0;
            PlayerPrefs.SetInt("CountMia", mia);

        }
        else
        {
            mia = PlayerPrefs.GetInt("CountMia");
        }

        if (!PlayerPrefs.HasKey("CountCachua"))
        {
            cachua = 0;
            PlayerPrefs.SetInt("CountCachua", cachua);

        }
        else
        {
            cachua = PlayerPrefs.GetInt("CountCachua");
        }



        // These calls store each value again and fill the labels, so the display matches the
        // loaded counts before the first frame.
        CountLua();
        CountNgo();
        CountDua();
        CountKhoai();
        CountMia();
        CountCachua();
    }

    /// <summary>
    /// Each Count method relies on child order: children 0 to 5 must each carry a Text, in the
    /// order lua, ngo, dua, khoai, mia, cachua, or GetComponent returns nothing to write to.
    /// </summary>
    public void CountLua()
    {
        PlayerPrefs.SetInt("CountLua", lua);
        this.transform.GetChild(0).GetComponent<Text>().text = lua.ToString();
    }
    public void CountNgo()
    {
        PlayerPrefs.SetInt("CountNgo", ngo );
        this.transform.GetChild(1).GetComponent<Text>().text = ngo.ToString();
    }
    public void CountDua()
    {
        PlayerPrefs.SetInt("CountDua", dua);
        this.transform.GetChild(2).GetComponent<Text>().text = dua.ToString();
    }
    public void CountKhoai()
    {
        PlayerPrefs.SetInt("CountKhoai", khoai );
        this.transform.GetChild(3).GetComponent<Text>().text = khoai.ToString();
    }
    public void CountMia()
    {
        PlayerPrefs.SetInt("CountMia", mia );
        this.transform.GetChild(4).GetComponent<Text>().text = mia.ToString();
    }
    public void CountCachua()
    {
        PlayerPrefs.SetInt("CountCachua", cachua );
        this.transform.GetChild(5).GetComponent<Text>().text = cachua.ToString();
    }
}
