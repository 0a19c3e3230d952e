/*
 * Steps through three panels (bake, meatgrill, milk) by hiding the current one and showing its
 * neighbour in either direction.
 */
using UnityEngine;

public class buttonTrade : MonoBehaviour {
	public GameObject bake;
	public GameObject meatgrill;
	public GameObject milk;
	public void btnnext()
	{
		bake.SetActive(false);
		meatgrill.SetActive(true);
	}

	public void btnnext2()
	{
		meatgrill.SetActive(false);
		milk.SetActive(true);
	}

	public void btnpre()
	{
		meatgrill.SetActive(false);
		bake.SetActive(true);
	}

	public void btnpre2()
	{
		milk.SetActive(false);
		meatgrill.SetActive(true);
	}


}
