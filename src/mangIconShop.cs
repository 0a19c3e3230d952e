/*
 * Holds sprites and GameObjects, exposed through a static reference set in Awake.
 */
using UnityEngine;

public class mangIconShop : MonoBehaviour
{
    public static mangIconShop instance;
    public Sprite[] img;
    public GameObject[] obHouse;
    private void Awake()
    {
        instance = this;
    }
}
