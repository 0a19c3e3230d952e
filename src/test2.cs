/*
 * Destroys this object when it enters a trigger whose tag matches its id (0 caynho, 1 caylon, 2
 * dato, 3 danho); other id values never trigger it.
 */
using UnityEngine;

public class test2 : MonoBehaviour {
	public int id;


	private void OnTriggerEnter2D(Collider2D target) {
		if(id == 0 && target.tag == "caynho"){
			Destroy(gameObject);
		}
		if(id == 1 && target.tag == "caylon"){
			Destroy(gameObject);
		}
		if(id == 2 && target.tag == "dato"){
			Destroy(gameObject);
		}
		if(id == 3 && target.tag == "danho"){
			Destroy(gameObject);
		}
	}
}
