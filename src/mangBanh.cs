/*
 * Holds the banh sprites, which ClickBakeHouse indexes by id minus one, through a static instance
 * set in Awake.
 */
using UnityEngine;

public class mangBanh : MonoBehaviour {
    public Sprite[] banh;
    public static mangBanh instance;

    public void Awake()
    {
        instance = this;
    }

}
