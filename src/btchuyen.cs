/*
 * Switches between two dialogs. Each chuyen call shows one, hides the other and flips check,
 * showing dialogbanh first when check is false.
 */
using UnityEngine;

public class btchuyen : MonoBehaviour {
    public GameObject dialogbanh, dialogbanhmi;
    public bool check;
    public void Start()
    {
    }
    public void chuyen() {
        if (!check)
        {
            dialogbanh.SetActive(true);
            dialogbanhmi.SetActive(false);
            check = true;
        }
        else
        {
            dialogbanhmi.SetActive(true);
            dialogbanh.SetActive(false);
            check = false;
        }
    }
}
