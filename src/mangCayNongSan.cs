/*
 * Holds four sprite arrays, nongSan1 to nongSan4, shared through a static instance set in Awake.
 */
using UnityEngine;

public class mangCayNongSan : MonoBehaviour
{
      public static mangCayNongSan instance;
    public Sprite[] nongSan1;
    public Sprite[] nongSan2;
     public Sprite[] nongSan3;
     public Sprite[] nongSan4;
    public void Awake()
    {
        mangCayNongSan.instance = this;
    }
}
