/*
 * Starts the Vungle ad SDK, keeps its object alive across scene loads, and reacts to the SDK's ad
 * events. The static flags simpleAd and rewardedAd tell the finish handler which kind of ad was
 * shown, and both are cleared after every finished ad. Event handlers are attached in OnEnable and
 * detached in OnDisable.
 */
using UnityEngine;

public class InitializeVungle : MonoBehaviour 
{
    public static bool simpleAd;
    public static bool rewardedAd;

	void Start () 
	{
		// Keeps this object, and with it the event subscriptions, alive when scenes change.
		DontDestroyOnLoad(gameObject);
		Vungle.init("YOUR_VUNGLE_APP_ID", "iosKey", "vungleTest");
	}

	void OnEnable()
	{
		// Subscribe to all the events
		Vungle.onAdStartedEvent += onAdStartedEvent;
		Vungle.onAdFinishedEvent += onAdFinishedEvent;
        Vungle.adPlayableEvent += adPlayableEvent;
	}

	void OnDisable()
	{
		// Unsubscribe from all the events
		Vungle.onAdStartedEvent -= onAdStartedEvent;
		Vungle.onAdFinishedEvent -= onAdFinishedEvent;
        Vungle.adPlayableEvent -= adPlayableEvent;
	}

	private void onAdStartedEvent()
	{
		Debug.Log("onAdStartedEvent");
	}

	private void onAdFinishedEvent(AdFinishedEventArgs arg)
	{
        // Rewards are granted only for a completed view, but a skipped ad still reaches the flag
        // reset below.
        if (arg.IsCompletedView)
        {
            if (rewardedAd) 
            {
                // Only one reward is given per ad. fail wins over timesof, and coins are added
                // only when neither is set.
                if (GamePlay.fail)
                {
                    // Find returns null unless an active object named "GamePlay" exists in the
                    // scene.
                    GameObject.Find("GamePlay").SendMessage("SkipLevel");
                    GamePlay.fail = false;

                }
                else if (GamePlay.timesof)
                {
                    GameObject.Find("GamePlay").SendMessage("ResumeLevel");
                    GamePlay.timesof = false;
                }
                else
                {	
					// For example, 120 stored coins become 170, and a missing key reads as 0, so
					// it becomes 50.
					PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 50);
                }
            }

            if (simpleAd)
            {
                Debug.Log("It was a simple Ad");
            }
        }

        // The flags are reset even after a skipped view, so the next ad starts with no kind
        // chosen.
        simpleAd = false;
        rewardedAd = false;
        Debug.Log("onAdFinishedEvent. watched: " + arg.TimeWatched + ", length: " + arg.TotalDuration + ", isCompletedView: " + arg.IsCompletedView);
	}

	private void adPlayableEvent(bool playable)
	{
		Debug.Log("adPlayableEvent: " + playable);
	}

	void Update () 
	{
		
	}
}
