/*
 * Switches on its object's Animator in every frame in which the static flag Enabele, shared by all
 * instances, is true.
 */
using UnityEngine;

public class AnimatorEnabler : MonoBehaviour {

	public static bool Enabele;

	void Update ()
	{
		if (Enabele)
			GetComponent<Animator>().enabled = true;
	}
}
