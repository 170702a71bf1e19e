/*
 * Counts the level clock down each frame once Start has loaded LevelTime, and shows the time-over
 * screen at zero, or the complete screen when asked. The static fail and timesof flags are shared
 * with other scripts.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour {

	public static bool fail;
	public static bool timesof;

	public GameObject SelectedCar;
	public GameObject FightControl;
	public GameObject Camera;
	public GameObject LevelCompleteScreen;
	public GameObject TimeOverScreen;
	public GameObject ButtonScreen;
	public float LevelTime = 120;
	public bool Timer = true;
	float timeLeft;

	void Start ()
	{
		timeLeft = LevelTime;
	}

	void Update ()
	{
		if (!Timer)
			return;
		timeLeft -= Time.deltaTime;
		// With LevelTime 120 and 0.02 s frames, zero is reached around the 6000th Update; float
		// rounding decides the exact frame.
		if (timeLeft <= 0)
		{
			Timer = false;
			timesof = true;
			TimeOverScreen.SetActive (true);
		}
	}

	public void LevelComplete()
	{
		Timer = false;
		LevelCompleteScreen.SetActive (true);
	}

	public void EnableButtonScren()
	{
		ButtonScreen.SetActive (true);
	}

	void SkipLevel()
	{
		LevelComplete ();
	}

	void ResumeLevel()
	{
		TimeOverScreen.SetActive (false);
		timeLeft = LevelTime;
		Timer = true;
	}
}
