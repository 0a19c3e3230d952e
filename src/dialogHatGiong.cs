/*
 * A seed choice in the seed dialog: releasing the mouse on it passes its id to
 * trongNongSan.trongcay and then hides dialogHG.
 */
using UnityEngine;

public class dialogHatGiong : MonoBehaviour
{
    public static dialogHatGiong instance;
    public int id;
    public GameObject dialogHG;
    public void Awake()
    {
        dialogHatGiong.instance = this;
    }

    public void seeds()
    {
        trongNongSan.instance.trongcay(id);
    }
    private void OnMouseUp()
    {
        seeds();
        dialogHG.SetActive(false);
    }
}
