/*
 * Sets bool parameters on its own object's Animator and looks it up again on each call, so the
 * object needs an Animator before any of these methods runs.
 */
using UnityEngine;

public class HeroCtrl : MonoBehaviour {

	public void doPullLeverCheck()
	{
		GetComponent<Animator>().SetBool ("PullLever", true);
	}

	public void doPullLeverCheckFalse()
	{
		GetComponent<Animator>().SetBool ("PullLever", false);
	}

	public void doDance2True()
	{
		GetComponent<Animator>().SetBool ("Dance2", true);
	}

	public void doDance2False()
	{
		GetComponent<Animator>().SetBool ("Dance2", false);
	}

	public void FireExtenguisher()
	{
		GetComponent<Animator>().SetBool ("FireExtenguisher", true);
	}
}
