// Stand-in for the ad service: a request shows nothing; only a test's own call says a video was watched.

public static class AdService
{
	public static event Action RewardedVideoWatched;

	public static void RequestRewardedVideo() => Console.WriteLine("[ads] rewarded video asked for: no ad is shown");

	// For tests only.
	public static void NotifyRewardedVideoWatched() => RewardedVideoWatched?.Invoke();
}
