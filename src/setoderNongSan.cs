using UnityEngine;

public class setoderNongSan : MonoBehaviour {


	private void Start()
	{
		int a = transform.parent.GetComponent<SpriteRenderer>().sortingOrder;
		gameObject.GetComponent<SpriteRenderer>().sortingOrder = a + 1;
	}

	public void set()
	{
		int a = transform.parent.GetComponent<SpriteRenderer>().sortingOrder;
		gameObject.GetComponent<SpriteRenderer>().sortingOrder = a + 1;
	}
}
