/*
 * Holds the trade icon sprites and publishes itself as the instance in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class mangTrade : MonoBehaviour {
	public static mangTrade instance;
	public Sprite[] icon;
	private void Awake()
	{
		instance = this;
	}
}
