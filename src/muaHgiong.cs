/*
 * Moves this object toward the position of the object named nhaKho, captured once in Start, and
 * destroys it on arrival.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class muaHgiong : MonoBehaviour {
    public GameObject nhanongsan;
    public Vector3 target;
    public int speed = 8;
    // Use this for initialization
    void Start () {
        // GameObject.Find returns null when no active nhaKho exists, and the next line would then
        // throw.
        nhanongsan = GameObject.Find("nhaKho");
            target = nhanongsan.transform.position;

    }
	
	// Update is called once per frame
	void Update () {
            // A new coroutine starts every frame, and each one waits 0.5 s and then takes one
            // step, so movement begins half a second after spawn.
            StartCoroutine(bay());
        
    }

    IEnumerator bay() {
        yield return new WaitForSeconds(0.5f);
        transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
        // MoveTowards never overshoots, so exact equality is eventually reached.
        if (transform.position == target) {
             Destroy(gameObject);
        }
    }
}
