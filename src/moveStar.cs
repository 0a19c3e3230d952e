/*
 * Moves this object toward the Star object's position at 8 units per second. Every Update starts
 * another two-second timer, so the first timer destroys the object two seconds after its first
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
public class moveStar : MonoBehaviour {
	public GameObject star;
	public Vector3 posStar;
	public int speed = 8;
	public void Start ()
	{
		star = GameObject.Find ("Star");
		posStar = star.transform.position;
	}
	public void Update () {
		transform.position = Vector3.MoveTowards (transform.position, posStar, speed * Time.deltaTime);
		StartCoroutine (move ());
	}
	IEnumerator move () {
		yield return new WaitForSeconds (2);
		Destroy (gameObject);
	}
}
