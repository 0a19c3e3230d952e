/*
 * Draws this child sprite one step above its parent's sortingOrder, once in Start and again each
 * time set is called; the parent needs a SpriteRenderer.
 */
using UnityEngine;

public class setoderNongSan : MonoBehaviour {


	private void Start()
	{
		gameObject.GetComponent<SpriteRenderer>().sortingOrder = transform.parent.GetComponent<SpriteRenderer>().sortingOrder + 1;
	}

	public void set()
	{
		gameObject.GetComponent<SpriteRenderer>().sortingOrder = transform.parent.GetComponent<SpriteRenderer>().sortingOrder + 1;
	}
}
