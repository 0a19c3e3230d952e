/*
 * Holds the storehouse goods sprites and shares them through a static instance set in Awake.
 */
using UnityEngine;

public class mangNongSan : MonoBehaviour
{
    public static mangNongSan instance;
    public Sprite[] nongSan;
    public void Awake()
    {
        mangNongSan.instance = this;
    }
}
