/*
 * Sound-effects player reached through the static instance set in Awake. A press on its button
 * flips the AudioSource mute and swaps the sprite, with check choosing which sprite comes next.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Sound : MonoBehaviour, IPointerDownHandler {
	public static Sound instance;
	public Sprite on;
	public Sprite off;
	public bool check = false;
	public AudioSource source;
	public AudioClip clickbutton;
	public AudioClip thuhoach;

	void Awake()
	{
		instance = this;
		source = GetComponent<AudioSource> ();
	}
	public void OnPointerDown(PointerEventData eventData){
		if (!check) {
			transform.GetComponent<Image> ().sprite = off;
			check = true;
			source.mute = !source.mute;
		} else {
			transform.GetComponent<Image> ().sprite = on;
			check = false;
			source.mute = !source.mute;
		}
		// The click plays after the toggle through the same source, so it is heard only when the
		// press has just unmuted it.
		clickbtn ();
	}
	public void clickbtn(){
		source.PlayOneShot (clickbutton, 1f);
	}

	public void soundthuhoach(){
		source.PlayOneShot (thuhoach, 1f);
	}
}
