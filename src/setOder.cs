/*
 * Sets a sprite's sortingOrder from its world y position, so lower sprites draw over higher ones.
 * Awake applies it once, and SetOrderGO applies it again on demand.
 */
using UnityEngine;

public class setOder : MonoBehaviour {


	private void Awake()
	{
		// Example: y=-2.5 gives 250+1800=2050, and y=3 gives 1800-300=1500. The test uses the
		// truncated y, so y=-0.5 takes the else branch and gets 1800+50=1850, the same result the
		// first formula would give.
		if((int)transform.position.y < 0){
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = Mathf.Abs((int)(gameObject.transform.position.y * 100)) + 1800;
		}
		else{
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = 1800 - (int)(gameObject.transform.position.y * 100);
		}
	}

	public void SetOrderGO(){
		if((int)transform.position.y < 0){
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = Mathf.Abs((int)(gameObject.transform.position.y * 100)) + 1800;
		}
		else{
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = 1800 - (int)(gameObject.transform.position.y * 100);
		}
	}
}
