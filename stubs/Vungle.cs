// Stand-in for the Vungle ad SDK: the calls and events the game uses. No ad is fetched or shown;
// playAd stands for a player watching an ad for the given seconds.
using System;

public class AdFinishedEventArgs
{
	public bool IsCompletedView;
	public double TimeWatched, TotalDuration;
}

public static class Vungle
{
	public static event Action onAdStartedEvent;
	public static event Action<AdFinishedEventArgs> onAdFinishedEvent;
	public static event Action<bool> adPlayableEvent;

	public static void init(string androidAppId, string iosAppId, string windowsAppId)
	{
		adPlayableEvent?.Invoke(true);
	}

	public static void playAd(double timeWatched, double totalDuration)
	{
		onAdStartedEvent?.Invoke();
		onAdFinishedEvent?.Invoke(new AdFinishedEventArgs { IsCompletedView = timeWatched >= totalDuration, TimeWatched = timeWatched, TotalDuration = totalDuration });
	}
}
