/*
 * Holds a sprite array, exposed through a static reference set in Awake.
 */
using UnityEngine;

public class mangIconNongSan : MonoBehaviour
{
    public static mangIconNongSan instance;
    public Sprite[] nongSan;


    public void Awake()
    {
        instance = this;
    }
}
