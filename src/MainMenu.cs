/*
 * Drives the main menu. It mirrors the saved "Sound" preference into the two toggle buttons and
 * the global audio volume, where 0 means audio on and 1 means muted. Play and free mode store a
 * "FreeMode" flag, show the loading overlay and load different scenes. Other buttons open store
 * pages or start a purchase, and the saved coin count is shown every frame.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {

	public GameObject Loading;
	public GameObject SoundOn;
	public GameObject SoundOff;
	public Text coin;

	// Use this for initialization
	void Start () 
	{
		// On first launch sound defaults to on.
		if (!PlayerPrefs.HasKey ("Sound")) 
		{
			PlayerPrefs.SetInt ("Sound", 0);
		}

		if (PlayerPrefs.GetInt ("Sound") == 0) 
		{
			SoundOff.SetActive (false);
			SoundOn.SetActive (true);
			AudioListener.volume=1;
		}
		else 
		{
			SoundOff.SetActive (true);
			SoundOn.SetActive (false);
			AudioListener.volume=0;		
		}
		// The loading overlay stays hidden until a scene load starts.
		Loading.SetActive (false);
	}

	public void PlayClick()
	{
		// A FreeMode value of 0 marks the level path, while FreeMode() stores 1 and loads vehicle
		// selection instead.
		PlayerPrefs.SetInt ("FreeMode", 0);
		Loading.SetActive (true);
		Application.LoadLevel ("LevelSelection");
	}

	public void RateUS()
	{
		PlayerPrefs.SetInt ("RateUs", 1);
		Application.OpenURL("market://details?id=com.example.familygame");
	}

	/// <summary>
	/// This runs from the button shown while sound is on, so pressing it mutes audio and swaps
	/// which button is visible.
	/// </summary>
	public void SoundONClick()
	{
		SoundOn.SetActive (false);
		SoundOff.SetActive (true);
		PlayerPrefs.SetInt ("Sound", 1);
		AudioListener.volume=0;
	}

	public void SoundOffClick()
	{
		SoundOn.SetActive (true);
		SoundOff.SetActive (false);
		PlayerPrefs.SetInt ("Sound", 0);
		AudioListener.volume=1;
	}

	public void Restore()
	{
	}

	public void RemoveAd()
	{
		// This needs an object named "OpenIAB" that has an InAppBtn component.
		GameObject.Find ("OpenIAB").GetComponent<InAppBtn> ().PurchaseCall ("thisbuy_pro");
	}

	public void MoreGames()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
	}

	public void FreeMode()
	{
		PlayerPrefs.SetInt ("FreeMode", 1);
		Loading.SetActive (true);
		Application.LoadLevel ("Vehicle Selection");
	}

	// Update is called once per frame
	void Update () 
	{
		// PlayerPrefs is read again each frame so coins added elsewhere, such as by ad rewards,
		// show at once.
		coin.text = PlayerPrefs.GetInt ("Coins").ToString ();
	}
}
