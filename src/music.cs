using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Music toggle button: each press flips its own AudioSource mute, swaps the button sprite
/// according to check, and plays the click through Sound.instance, which must already exist from
/// Sound's Awake.
/// </summary>
public class music : MonoBehaviour, IPointerDownHandler {
	public Sprite on;
	public Sprite off;
	public bool check = false;
	public void OnPointerDown(PointerEventData eventData){
		if (!check) {
			transform.GetComponent<Image> ().sprite = off;
			check = true;
			transform.GetComponent<AudioSource> ().mute = !transform.GetComponent<AudioSource> ().mute;
		} else {
			transform.GetComponent<Image> ().sprite = on;
			check = false;
			transform.GetComponent<AudioSource> ().mute = !transform.GetComponent<AudioSource> ().mute;
		}
		Sound.instance.clickbtn ();
	}
}
