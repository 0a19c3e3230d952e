/*
 * Holds a sprite array, exposed through a static reference set in Awake.
 */
using UnityEngine;

public class mangIconCay : MonoBehaviour
{
    public static mangIconCay instance;
    public Sprite[] cay;
    public void Awake()
    {
        instance = this;
    }
}
