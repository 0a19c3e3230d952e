/*
 * Runs the first-play tutorial as a chain of panels: chaomung, trongcay, a four-second hand
 * animation, trongcay2, muavatnuoi and end. Each button hides its own panel and shows the next
 * one. The PlayerPrefs key huongdan marks the tutorial as seen, so later launches switch the
 * tutorial off and give the camera back. While a panel is up, nenden is scaled to one and
 * TouchCamera.instance.cam is false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class huongdan : MonoBehaviour
{
    public GameObject huongDan, chaomung, trongcay, trongcay2, muavatnuoi, end;
    public GameObject animtay;

    // Start is called before the first frame update
    void Start()
    {
        if (!PlayerPrefs.HasKey("huongdan"))
        {
            // The key is written as soon as the tutorial starts, so quitting partway through still
            // skips it next time.
            PlayerPrefs.SetInt("huongdan", 1);
            GameObject.Find("nenden").transform.localScale = new Vector3(1,1,1);
            TouchCamera.instance.cam = false;
        }
        else
        {
            TouchCamera.instance.cam = true;
            huongDan.SetActive(false);
        }
        
    }

    public void btnchaomung()
    {
        chaomung.SetActive(false);
        trongcay.SetActive(true);
    }

    public void btntrongcay()
    {
        TouchCamera.instance.cam = true;
        GameObject.Find("nenden").transform.localScale = Vector3.zero;
        trongcay.SetActive(false);
       

        StartCoroutine(trong2());
    }

    IEnumerator trong2()
    {
        // This undoes the cam = true that btntrongcay set just before, so the camera stays locked
        // during the hand animation.
        TouchCamera.instance.cam = false;
        animtay.SetActive(true);
        yield return new WaitForSeconds(4f);
        animtay.SetActive(false);
        trongcay2.SetActive(true);
        GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
    }

    public void btntrongcay2()
    {
        trongcay2.SetActive(false);
        muavatnuoi.SetActive(true);
    }
    public void btnvatnuoi()
    {
        muavatnuoi.SetActive(false);
        end.SetActive(true);
    }
    public void btnend()
    {
        TouchCamera.instance.cam = true;
        end.SetActive(false);
        GameObject.Find("nenden").transform.localScale = Vector3.zero;
    }
}
