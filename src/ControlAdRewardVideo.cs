/*
 * Runs the rewarded-video dialog. ButtonYesWatch shows a loaded ad or swaps the gift dialog for a
 * connection notice, Reward opens the reward dialog, and ButtonConfirm pays out and gives camera
 * control back. The nenden backdrop is shown by scaling it to one and hidden by scaling it to
 * zero.
 */
using UnityEngine;

public class ControlAdRewardVideo : MonoBehaviour
{
    public static ControlAdRewardVideo instance;

    public GameObject dialoggift;
    public GameObject RewardDialog, checkMang;

    public void Awake()
    {
        // Other scripts reach this component through instance, so the last one to run Awake is the
        // one they use.
        instance=this;
    }

    public void ButtonYesWatch()
    {
        if (MobileRewardAd.instance.rewardBasedVideoAd.IsLoaded())
        {
            MobileRewardAd.instance.rewardBasedVideoAd.Show();
        }
        else
        {
            dialoggift.SetActive(false);
            checkMang.SetActive(true);
            GameObject.Find("nenden").transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }

    public void Reward()
    {
        dialoggift.SetActive(false);
        RewardDialog.SetActive(true);

        GameObject.Find("nenden").transform.localScale = new Vector3(1f, 1f, 1f);
    }

    public void ButtonConfirm()
    {
        RewardDialog.SetActive(false);

        GameObject.Find("nenden").transform.localScale = new Vector3(0f, 0f, 0f);

        // Gold and diamonds are granted only here, when the player confirms, not when Reward opens
        // the dialog.
        Gold.instance.tangvang(300);
        Gold.instance.tangkimcuong(10);

        TouchCamera.instance.cam = true;
    }

    public void ButtoncheckInternet()
    {
        TouchCamera.instance.cam = true;
        checkMang.SetActive(false);
        GameObject.Find("nenden").transform.localScale = new Vector3(0f, 0f, 0f);
    }

}
