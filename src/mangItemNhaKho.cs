/*
 * Holds the warehouse item sprites and shares them through a static instance set in Awake.
 */
using UnityEngine;

public class mangItemNhaKho : MonoBehaviour
{
    public static mangItemNhaKho instance;
    public Sprite[] item;
    
    public void Awake()
    {
        mangItemNhaKho.instance = this;
    }
}
